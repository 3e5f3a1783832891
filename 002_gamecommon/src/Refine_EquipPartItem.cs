/*
 * Renders one equipment-part row of the refine list: the worn item or a part placeholder, a
 * level-gated state line, a refine red dot and a selection border. SetData receives a boxed int
 * part index and rebuilds every element. UpdateSelect shows the border when
 * EquipUtil.Select_Equip_Refine_Part equals that index.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;

/// <summary>
/// 面板左边选项的列表格子
/// </summary>
public class Refine_EquipPartItem : UIScrollItem
{
    public bool IsSelect
    {
        // Reads false when the row has no select border, and setting the value does nothing then.
        get { return null != _selectGo && _selectGo.activeSelf; }
        set
        {
            if (null != _selectGo)
                _selectGo.SetActive(value);
        }
    }

    public void UpdateSelect()
    {
        IsSelect = EquipUtil.Select_Equip_Refine_Part == _partIndex;
    }

    // 格子数据
    public override void SetData(object data)
    {
        base.SetData(data);
        // Part indices are 0-based, while object names, placeholder images and EquipEnum are
        // 1-based: part 0 becomes item1 and EquipEnum 1.
        _partIndex = (int)data;
        
        _root.name = string.Format("item{0}", _partIndex + 1);
        _itemInfo = _bagModel.Equip.GetItem(_partIndex) as ItemEquipInfo;
        var level = RoleControl.SelfData._level;
        var limit = EquipUtil.GetEquipPartRefineLevelLimit(_partIndex);
        // At or above the part's level limit, the state shows the worn item's type name (empty
        // when none is worn). Below the limit, it shows the language text formatted with the
        // limit, in a different color.
        _state.text = level >= limit ? (_itemInfo != null ? _itemInfo.template.TypeName : "") : string.Format(LanguageManager.GetWord(1000263), limit);
        _state.color = level >= limit ? ColorUtil.HtmlColorToUnityColor("#63899d") : ColorUtil.HtmlColorToUnityColor("#b50d0d");
        Util.SetActiveExt(_dressFlag, _itemInfo != null);

        Util.SetActiveExt(_coreCell.go, _itemInfo != null);
        if (_itemInfo != null)
        {
            _coreCell.SetSlot(_itemInfo, _itemInfo.slot, 3);
            _nameText.text = _itemInfo.template.ItemName;
            Util.SetActiveExt(_oriImg.gameObject, false);
        }
        else
        {
            // With no item worn, the state text and color set above are replaced by a fixed word
            // whatever the role's level.
            Util.SetActiveExt(_oriImg.gameObject, true);
            UGUITools.SetImageSprite(_oriImg, "ui/common", EquipUtil.GetEquipOriImgName(_partIndex + 1), false);
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1));
            _state.text = LanguageManager.GetWord(1000659);
            _state.color = ColorUtil.HtmlColorToUnityColor("#b50d0d");
        }

        _gridInfo = EquipUtil.GetEquipGridInfo(_partIndex);

        // The red dot follows EquipModel's refine check for this part.
        var canRefine = _equipModel.IsCanRefineByEquipPart(_partIndex);
        Util.SetActiveExt(_stateIconGo,canRefine);

        // 更新选中
        UpdateSelect();
    }

    public ItemEquipInfo GetDynamicData()
    {
        return _itemInfo;
    }

    public int EquipPartIndex
    {
        get { return _partIndex; }
    }


    public override void Dispose()
    {
        base.Dispose();
        _coreCell.Dispose();
    }

    #region 界面变量
    public Refine_EquipPartItem(GameObject go) : base(go)
    {
        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");
        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        // The core cell's own click listener is turned off.
        _coreCell.listener.enable = false;
        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _oriImg = UGUITools.GetComponent<Image>(go, "oribg");

        _bagModel = ModelManager.Get<BagModel>();
        _equipControl = ControlManager.Get<EquipControl>();

        _dressFlag = UGUITools.Find(go, "dressonFlag");
        _dressFlag.SetActive(false);
        _state = UGUITools.GetComponent<Text>(go, "state");
        // The initial state color, which SetData replaces.
        _state.color = ColorUtil.Colors[3];
        _stateIconGo = UGUITools.Find(go, "stateIcon");
        Util.SetActiveExt(_stateIconGo, false);

        _equipModel = ModelManager.Get<EquipModel>();
    }

    private GameObject _root;

    // 选中时显示的界面
    private GameObject _selectGo;

    // 装备名
    private Text _nameText;

    // 装备状态
    private GameObject _dressFlag;
    private Text _state;

    // 原始的品阶背景
    private Image _oriImg;

    //红点
    private GameObject _stateIconGo;

    // 核心格子
    private ItemCell _coreCell;

    private ItemEquipInfo _itemInfo;
    private EquipGridData _gridInfo;
    private int _partIndex;

    private BagModel _bagModel;
    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private int _index;

    #endregion
}
