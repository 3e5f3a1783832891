/*
 * Fills one scroll-list row for an equipment part slot, identified by the zero-based part index it
 * receives as data. The row shows the equipped item's icon, its name and a status line about
 * build-soul progress. The status depends on three things: whether the slot holds an item, whether
 * that item has any build-soul level yet (a zhuling_id of 0 means none), and whether the next
 * level's config exists and its condition is met. The selection border mirrors the shared
 * EquipUtil.Select_Equip_BuildSoul_Part, so each row needs UpdateSelect after that value changes.
 * Callers read the part index and the zhuling and duanhun IDs back through the properties after
 * SetData.
 */
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class BuildSoul_EquipPartItem : UIScrollItem
{
    private GameObject _root;
    private GameObject _selectGo;
    private Text _nameText;
    private GameObject _dressFlag;
    private Text _state;
    private Image _oriImg;
    private GameObject _stateIconGo;
    private ItemCell _coreCell;
    private ItemEquipInfo _itemInfo;
    private EquipGridData _gridInfo;
    private int _partIndex;
    private int _zhuLingId;
    private int _duanHunId;
    private ConfigEquipzhuling _baseData;
    private ConfigEquipzhuling _nextData;
    private BagModel _bagModel;
    private EquipControl _equipControl;
    private EquipModel _equipModel;
    private int _index;

    /// <summary>
    /// Looks up the child objects by name once and keeps them for every later SetData. The dressed
    /// flag and the tip icon start hidden.
    /// </summary>
    public BuildSoul_EquipPartItem(GameObject go):base(go) {
        _root = go;
        _selectGo = UGUITools.Find(go, "selectBorder");
        _coreCell = new ItemCell();
        _coreCell.go = UGUITools.Find(go, "CommonItemCell");
        _coreCell.listener.enable = false;
        _nameText = UGUITools.GetComponent<Text>(go, "name");
        _oriImg = UGUITools.GetComponent<Image>(go, "oribg");
        _bagModel = ModelManager.Get<BagModel>();
        _equipControl = ControlManager.Get<EquipControl>();
        _dressFlag = UGUITools.Find(go, "dressonFlag");
        _dressFlag.SetActive(false);
        _state = UGUITools.GetComponent<Text>(go,"state");
        _state.color = ColorUtil.Colors[3];
        _stateIconGo = UGUITools.Find(go, "tip");
        Util.SetActiveExt(_stateIconGo, false);

        _equipModel = ModelManager.Get<EquipModel>();
    }

    public bool IsSelect
    {
        get {
            // Reports true whenever the selection border
            // is shown.
            return (null != _selectGo) && _selectGo.activeSelf;
        }
        set{
            if (null != _selectGo)
                _selectGo.SetActive(value);
        }
    }

    /// <summary>
    /// Compares against the shared selected-part index, so only the row for that part shows its
    /// border. SetData calls this last so that a reused row never keeps a stale border.
    /// </summary>
    public void UpdateSelect() {
        IsSelect = EquipUtil.Select_Equip_BuildSoul_Part == _partIndex;
    }


    public override void SetData(object data)
    {
        base.SetData(data);
        // Data is the zero-based part index, and the root is renamed one-based: index 0 becomes
        // "item1".
        _partIndex = (int)data;
        _root.name = string.Format("item{0}", _partIndex+1);
        // An empty slot, or an item that is not an ItemEquipInfo, yields null and takes the
        // no-item branch below.
        _itemInfo = (_bagModel.Equip.GetItem(_partIndex)) as ItemEquipInfo;
        
        Util.SetActiveExt(_dressFlag, false);
        Util.SetActiveExt(_coreCell.go, null != _itemInfo);


        if (null!=_itemInfo)
        {
            _nameText.text = _itemInfo.template.ItemName;
            _gridInfo = EquipUtil.GetEquipGridInfo(_partIndex);
            if (null != _gridInfo) {
                _zhuLingId = (int)_gridInfo.zhuling_id;
                _duanHunId = (int)_gridInfo.duanhun_id;
                _baseData = _equipModel.GetEquipZhuLingBaseDataById(_zhuLingId);

                // No build-soul level yet: the cell is given no item info, and the next step is
                // the part's first config, looked up with the part index and the arguments 1, 1.
                if (_gridInfo.zhuling_id == 0)
                {
                    Util.SetActiveExt(_oriImg.gameObject, true);
                    _coreCell.SetSlot(null,_itemInfo.slot, ModelConst.Room_Type_EquipBag, true);
                    _nextData = _equipModel.GetEquipZhuLingBaseDataBy(_partIndex, 1, 1);
                    // When that first config's condition is already met, the row shows the
                    // unlockable label in its own colour; otherwise it shows the config's
                    // requirement text.
                    if (_equipModel.IsBuildSoulAttachCondition(_nextData.ID))
                    {
                        _state.text = "可解锁";
                        _state.color = ColorUtil.HtmlColorToUnityColor("#49a91e");
                    }
                    else {
                        _state.text = _nextData.ConditionDesc;
                        _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
                    }
                }
                else {
                    Util.SetActiveExt(_dressFlag, true);
                    _coreCell.SetSlot(_itemInfo, _itemInfo.slot, ModelConst.Room_Type_EquipBag, true);
                    
                    Util.SetActiveExt(_oriImg.gameObject, false);

                    // The next level comes from the current config's NextId. A null result means
                    // there is no further level and leads to the max-level text.
                    _nextData = _equipModel.GetEquipZhuLingBaseDataById(_baseData.NextId);

                    if (_nextData != null)
                    {
                        // When the condition is met, the row shows the current rank name and
                        // level. When it is unmet, it shows the next level's requirement instead.
                        if (_equipModel.IsBuildSoulAttachCondition(_nextData.ID))
                        {
                            _state.text = string.Format("{0}(Lv.{1})", _baseData.RankName, _baseData.Level);
                            _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
                        }
                        else
                        {
                            _state.text = _nextData.ConditionDesc;
                            _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
                        }
                    }
                    else
                    {
                        // For example, RankName "A" at Level 10 gives "A(Lv.10)" followed by the
                        // max-level suffix.
                        _state.text = string.Format("{0}(Lv.{1}){2}", _baseData.RankName, _baseData.Level, "已满级");
                        _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
                    }
                }
            }
        }
        else
        {
            Util.SetActiveExt(_oriImg.gameObject, true);
            // EquipEnum values are one higher than the zero-based part index, so index 0 maps to
            // enum value 1.
            _nameText.text = ItemUtil.GetEquipPartName((EquipEnum)(_partIndex + 1));
            _state.text = "需先穿戴装备";
            _state.color = ColorUtil.HtmlColorToUnityColor("#63899d");
        }

        // The tip icon is computed for every row, including empty slots. It shows when either
        // build-soul or refine-soul is possible on this part.
        bool bShowState = _equipModel.IsCanBuildSoul(_partIndex) || _equipModel.IsCanRefineSoul(_partIndex)? true:false;
        Util.SetActiveExt(_stateIconGo, bShowState);


        UpdateSelect();
    }


    /// <summary>
    /// Returns the item found by the last SetData, or null for an empty slot.
    /// </summary>
    public ItemEquipInfo GetDynamicData()
    {
        return _itemInfo;
    }



    public int EquipPartIndex {
        get {
            return _partIndex;
        }
    }


    /// <summary>
    /// Taken from the part's grid info during SetData; zero when that grid has no build-soul level.
    /// </summary>
    public int ZhuLingId
    {
        get
        {
            return _zhuLingId;
        }
    }

    public int DuanHunId
    {
        get
        {
            return _duanHunId;
        }
    }


    /// <summary>
    /// The item cell is created in the constructor rather than by the base class, so it is disposed
    /// here separately.
    /// </summary>
    public override void Dispose()
    {
        base.Dispose();
        _coreCell.Dispose();
    }

}
