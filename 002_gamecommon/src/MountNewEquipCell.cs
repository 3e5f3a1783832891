/*
 * Draws one cell in the mount-equipment list for a single part, showing the equipped item or the
 * part name, the strength level and a red point. SetData reads the item's 1-based PartType into a
 * 0-based index, and that index drives the grid-info lookup, the red-point check and the
 * highlight. The highlight is on when the index equals
 * MountEquipModel.Select_Mount_Equip_Streng_Part. The cell listens for bag updates from its
 * constructor until OnDispose.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.UI;
using game_common.net_msg;


public class MountNewEquipCell : UIScrollItem
{
    public int equipId;
    /// <summary>
    /// Write-only and without the null check that IsSelect has.
    /// </summary>
    public bool isSelect { set { _selectGo.SetActive(value); } }
    const int _starWidth = 30;

   
    /// <summary>
    /// The 0-based part index. It starts at 0 and keeps its last value when SetData receives no
    /// item.
    /// </summary>
    int _partIndex;

    IconHelper _iconHelper;
    BagModel _bagModel;
    EquipControl _equipControl;
    MountEquipModel _MountEquipModel;

    ItemInfo _itemInfo;
    Text m_txtStrengLvl;
    ItemRoom _bagRoom;
    GameObject _gameObject;

    MountEquipGridData _gridInfo;
    Text _nameText;
    GameObject _selectGo;
    GameObject _redPointGo;
    /// <summary>
    /// The bag-update listener registered here is removed in OnDispose, which Dispose also calls.
    /// </summary>
    public MountNewEquipCell(GameObject go)
        : base(go)
    {
        _gameObject = go;
        _bagModel = ModelManager.Get<BagModel>();
        _MountEquipModel = ModelManager.Get<MountEquipModel>();
        _bagRoom = _bagModel.GetRoom(ModelConst.Room_Type_MountEquipBag);
        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _iconHelper = new IconHelper(Search(gameObject, "CommonItemCell"));
        m_txtStrengLvl = UGUITools.GetComponent<Text>(go, "strengLv");
        _selectGo = UGUITools.Find(go, "selectImg");
        _redPointGo = UGUITools.Find(go, "tip");
        UIEventListener.Get(_gameObject)._onClick = SelfButtonClicked;
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);


    }

    public void OnDispose()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        UIEventListener.Get(_gameObject)._onClick = null;
    }

    public override void SetData(object data)
    {
        base.SetData(data);
        _itemInfo = data as ItemInfo;
        // PartType is 1-based, and _partIndex stores it 0-based. An empty slot keeps its current index.
        if (_itemInfo != null)
            _partIndex = (_itemInfo.template as ConfigItemmountequip).PartType - 1;
        // Renames the object after the 1-based part, for example "item2" for index 1.
        gameObject.name = string.Format("item{0}", _partIndex + 1);

        Util.SetActiveExt(_iconHelper.GameObject, _itemInfo != null);
        if (_itemInfo != null)
        {
            _iconHelper.SetIcon(_itemInfo.template.Folder, _itemInfo.template.Icon);
            _iconHelper.SetIconBorder("ui/common", GetBorderName(_itemInfo.quality));
            _nameText.text = _itemInfo.template.ItemName;
        }
        else
        {
           
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1)); 
        }

        // When grid info exists, its strength level is appended to the name, for example "Saddle"
        // at level 2 becomes "Saddle+2". Level 0 appends nothing.
        _gridInfo = _MountEquipModel.GetMountEquipGridInfo(_partIndex);
        if (_gridInfo != null)
        {
            m_txtStrengLvl.text = _gridInfo.strength_lv == 0 ? "" : string.Format("+{0}", _gridInfo.strength_lv);
            _nameText.text = string.Format("{0}{1}",_nameText.text,m_txtStrengLvl.text);
        }

        UpdateSelect();
        RefreshRedPointState();
    }

    public bool IsSelect
    {
        // The getter checks the highlight object's activeSelf.
        get { return null != _selectGo && _selectGo.activeSelf; }
        set
        {
            if (null != _selectGo)
            {
                _selectGo.SetActive(value);
            }
        }
    }

    public int EquipPartIndex
    {
        get { return _partIndex; }
    }

    public ItemInfo GetDynamicData()
    {
        return _itemInfo;
    }

    public MountEquipGridData GetEquipData()
    {
        return _gridInfo;
    }

    /// <summary>
    /// The view calls this on every shown cell so that exactly the matching part is highlighted.
    /// </summary>
    public void UpdateSelect()
    { 
        IsSelect = MountEquipModel.Select_Mount_Equip_Streng_Part == _partIndex;
    }


    /// <summary>
    /// Clamps quality into the table's range. For example, -1 gives "white" and 9 gives "p-cai",
    /// and quality 3 gives "p-zi".
    /// </summary>
    public string GetBorderName(int quality)
    {
        string[] borderNames = new String[] { "white", "p-lv", "p-lan", "p-zi", "p-jin", "p-cheng","p-fen","p-cai" };

        if (quality < 0)
            quality = 0;
        else if (quality >= borderNames.Length)
            quality = borderNames.Length - 1;

        return borderNames[quality];
    }


    void OnBagUpdate(object obj)
    {
        RefreshRedPointState();
    }

    /// <summary>
    /// Called from SetData and from every bag update, using the model's check for this part index.
    /// </summary>
    void RefreshRedPointState()
    {
        _redPointGo.SetActive(_MountEquipModel.CanEquipStreng(_partIndex));
    }

    /// <summary>
    /// Only switches this cell's highlight on. Other cells are cleared later through UpdateSelect.
    /// </summary>
    void SelfButtonClicked(GameObject go)
    {
        _selectGo.SetActive(true);
    }

    public override void Dispose()
    {
        base.Dispose();
        OnDispose();
        _iconHelper.Dispose();
    }

    public GameObject GameObject()
    {
        return _gameObject;
    }
}
