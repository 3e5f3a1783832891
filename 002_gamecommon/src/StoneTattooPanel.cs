/*
 * Drives the tattoo-stone view: a left scroll list of eight equipment parts, a center area with
 * the chosen part's worn item and five stone holes, and a right area with up to four stone
 * attributes. Selecting a row stores the part index both locally and in the shared
 * EquipUtil.Select_Stone_Tattoo_Part. It then refreshes row highlights, holes, the target cell and
 * attributes in that order. Selection comes from the scroll view's click callback or from
 * RefreshList. Row and hole items read the shared value instead of taking an argument, so it must
 * be set before they are rebound. Event listeners are added in OnShow and removed in OnHide, which
 * also clears all selection state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;


public class StoneTattooPanel : EquipSubView
{
    GameObject _leftPanel;
    GameObject _equipPartScrollRoot;
    GameObject _equipPartTemplateGo;
    UIScrollView _scrollView;
    /// <summary>
    /// The row last selected. It is null before any selection and again after OnHide, which makes
    /// RefreshList choose a row itself instead of reselecting this one.
    /// </summary>
    StoneTattoo_EquipPartItem _curSelectStoneTattooItem;
    /// <summary>
    /// Item passed in as view data on show. When it is set, RefreshList selects the row whose part
    /// equals its slot.
    /// </summary>
    ItemInfo _curSelectEquipInfo;


    GameObject _centerPanel;
    GameObject _curEquipPanel;
    ItemCell _targetCell;
    GameObject _itemPanel;
    Text _conditionText;
    /// <summary>
    /// Five hole widgets. Index i matches key i in the part's hole-to-stone dictionary.
    /// </summary>
    List<StoneTattoo_StoneItem> _stoneItemList = new List<StoneTattoo_StoneItem>();



    GameObject _rightPanel;
    GameObject _attributePanel;
    /// <summary>
    /// Four attribute rows. Attributes beyond the fourth are not displayed.
    /// </summary>
    List<StoneTattoo_AttributeItem> _stoneAttributeList = new List<StoneTattoo_AttributeItem>();
    GameObject _curHasPanel;
    Text _attrNameText;


    Text _tipText;



    EquipControl _equipControl;

    BagModel _bagModel;
    StoreModel _storeModel;
    private EquipModel _equipModel;

    private string _tempStr;

    /// <summary>
    /// Starts at -1 before any selection. OnHide resets it to 0, together with the shared EquipUtil
    /// value.
    /// </summary>
    private int _curSelectEquipPart = -1;

    public StoneTattooPanel(GameObject go) : base(go)
    {
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        _storeModel = ModelManager.Get<StoreModel>();
        _equipModel = ModelManager.Get<EquipModel>();
    }

    protected override void InitView()
    {
        base.InitView();
        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        // Hides the template object itself so it is not shown as an extra row.
        _equipPartTemplateGo.SetActive(false);
        _scrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, "StoneTattoo_EquipPartItem", 281, 505);
        _scrollView.SetSpacing(0, 8);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        // Row clicks reach OnSelectEquipPart with the clicked row item as the argument.
        _scrollView.SetItemClickCallBack(this.OnSelectEquipPart);

        _centerPanel = UGUITools.Find(_gameObject, "centerPanel");
        _curEquipPanel = UGUITools.Find(_centerPanel, "curEquipPanel");
        _targetCell = new ItemCell();
        var cellGo = UGUITools.Find(_curEquipPanel, "iconCell");
        _targetCell.go = cellGo;
        _targetCell._onClick = (CellBase go) =>
        {
            ItemCellUtil.OnClickCell(_targetCell, ItemMenuType.None, TipCloseOptions.Out);
        };
        _itemPanel = UGUITools.Find(_centerPanel, "items");
        // Binds children item1..item5 to holes 0..4. SetGridIndex gives each hole the key it uses
        // for stone lookups and for the windows it opens.
        for (int i = 0; i < 5; i++)
        {
            var itemGo = UGUITools.Find(_itemPanel, string.Format("item{0}", i + 1));
            StoneTattoo_StoneItem tattooStoneItem = new StoneTattoo_StoneItem(itemGo);
            tattooStoneItem.SetGridIndex(i);
            _stoneItemList.Add(tattooStoneItem);
        }
        _conditionText = UGUITools.GetComponent<Text>(_centerPanel, "conditionText");
        _conditionText.text = string.Empty;

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        // Binds children item1..item4 of the attribute panel as attribute rows, in list order.
        for (int i = 0; i < 4; i++)
        {
            var itemGo = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            StoneTattoo_AttributeItem attrItem = new StoneTattoo_AttributeItem(itemGo);
            _stoneAttributeList.Add(attrItem);
        }
        _curHasPanel = UGUITools.Find(_rightPanel, "curHasPanel");
        _attrNameText = UGUITools.GetComponent<Text>(_curHasPanel, "attrText");


        _tipText = UGUITools.GetComponent<Text>(_centerPanel, "Tip/Text");

  
    }

    /// <summary>
    /// Ignores anything that is not a part row, including the null that RefreshList can pass. The
    /// shared part is written before the updates because UpdateSelect, UpdateStoneData and
    /// UpdateTargetData read EquipUtil.Select_Stone_Tattoo_Part, while UpdateAttribute reads the
    /// local field.
    /// </summary>
    void OnSelectEquipPart(object obj)
    {
        StoneTattoo_EquipPartItem item = obj as StoneTattoo_EquipPartItem;
        if (item == null)
        {
            return;
        }

        _curSelectStoneTattooItem = item;
        var part = item.PartIndex;
        EquipUtil.Select_Stone_Tattoo_Part = part;
        _curSelectEquipPart = part;
        UpdateSelect();
        UpdateStoneData();
        UpdateTargetData();
        UpdateAttribute();
    }

    void UpdateSelect()
    {
        // Only rows the scroll view currently shows are refreshed. Each row compares its own part
        // with the shared selection.
        var dic = _scrollView.GetShowItemDic();
        var enumerator = dic.GetEnumerator();
        while (enumerator.MoveNext())
        {
            var item = enumerator.Current.Value;
            StoneTattoo_EquipPartItem stoneTattooEquipPartItem = item as StoneTattoo_EquipPartItem;
            stoneTattooEquipPartItem.UpdateSelect();
        }
    }

    void UpdateStoneData()
    {

        //宝石数据
        var gridData = EquipUtil.GetEquipGridInfo(EquipUtil.Select_Stone_Tattoo_Part);
        // When the part has no grid info, nothing is rebound and the holes keep their previous
        // contents. With grid info, hole i gets the stone under key i, or null for every hole when
        // the dictionary is null.
        if (gridData != null)
        {
            var dic = _bagModel.Equip.GetGridTattooStones(EquipUtil.Select_Stone_Tattoo_Part);

            if (dic != null)
            {
                for (int i = 0; i < _stoneItemList.Count; i++)
                {
                    StoneInfo si = null;
                    // A missing key leaves si null, which SetData shows as an empty or locked
                    // hole.
                    dic.TryGetValue(i, out si);
                    _stoneItemList[i].SetData(si);
                }
            }
            else
            {
                for (int i = 0; i < _stoneItemList.Count; i++)
                {
                    _stoneItemList[i].SetData(null);
                }
            }
        }
    }


    void UpdateTargetData()
    {
        //当前操作的装备
        var curEquip = _bagModel.Equip.GetItem(EquipUtil.Select_Stone_Tattoo_Part);
        // The target cell is hidden when nothing is worn in the selected part, and the tip text
        // switches to the wear-equipment-first message.
        Util.SetActiveExt(_targetCell.go, curEquip != null);
        if (curEquip != null)
        {
            _targetCell.SetSlot(curEquip, curEquip.slot, ItemCell.ITemCellShowType.TYPE_EQUIPMENT,true);
        
            _tipText.text = "点击空槽位镶嵌仙玉，点击已镶嵌仙玉可升级";
        }
        else
        {
            _tipText.text = "需要先穿戴装备才能镶嵌";
        }
    }

    /// <summary>
    /// The object parameter lets this method also act as an EquipGridUpdate handler.
    /// </summary>
    void UpdateAttribute(object obj=null)
    {
        var attrMapList = StoneUtil.CaculateStoneBaseAttribute(_curSelectEquipPart, StoneUtil.Tattoo);

        //宝石属性
        int m = 0;
        // Fills attribute rows from the computed list, capped at the row count. For example, three
        // attributes fill rows 0-2.
        for (m = 0; m < attrMapList.Count; m++)
        {
            if (m >= _stoneAttributeList.Count)
            {
                break;
            }
            _stoneAttributeList[m].SetData(attrMapList[m], _curSelectEquipPart);
            _stoneAttributeList[m].SetVisible(true);
        }

        int count = 0;
        // Hides every row past the last filled one. In the three-attribute example, only row 3 is
        // hidden.
        for (int i = attrMapList.Count + count; i < _stoneAttributeList.Count; i++)
        {
            _stoneAttributeList[i].SetVisible(false);
        }

        //当前已激活属性
        _tempStr = string.Empty;
        // Joins, with the separator, the names of the attribute ids in each AttrList entry of the
        // starting stone config for the first supported stone type. If the config or its list is
        // missing, the text keeps its previous value.
        var list = StoneUtil.GetSupportStoneTypes(_curSelectEquipPart, StoneUtil.Tattoo);
        int minStaoneId = StoneUtil.GetStartStoneID(list[0]);
        var mode = ConfigManager.GetConfig<ConfigItemstone>(minStaoneId);
        if (mode != null&& mode.AttrList!=null)
        {
            for (int i = 0; i < mode.AttrList.Count; i++)
            {
                _tempStr += AttriUtil.GetAttriNameById((int)mode.AttrList[i][0]);
                if (i != mode.AttrList.Count - 1)
                {
                    _tempStr += "、";
                }
            }
            _attrNameText.text = _tempStr;
        }
    }

    void OnHandleInlayOrUpgradeEffect(object obj)
    {
        // Anchors the effect on the bg of the hole stored in StoneModel.curEquipTattooHoldIndex,
        // which hole items set when they open the inlay or upgrade window. Holes are 0-based and
        // object names 1-based, so hole 0 maps to item1.
        string holdPath = string.Format("ViewStone/stoneTattooPanel/centerPanel/items/item{0}/bg", StoneModel.curEquipTattooHoldIndex + 1);
        EffectUtil.ShowEffect<WndEquip>(ViewManager.Get<WndEquip>(), "sfx/prefabs/ui_shengqi_shengji_01", holdPath, Vector2.zero);
    }

    void AddListener()
    {
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        // EquipGridUpdate has two handlers: RefreshList rebinds and reselects the rows, and
        // UpdateAttribute refreshes attributes. RemoveListener must mirror every registration
        // here.
        EventManager.Regist(EventEnum.EquipGridUpdate, RefreshList);
        EventManager.Regist(EventEnum.EquipGridUpdate, UpdateAttribute);
        EventManager.Regist(EventEnum.TattooStoneInlayOrUpgrade, OnHandleInlayOrUpgradeEffect);
    }

    void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.EquipGridUpdate, RefreshList);
        EventManager.UnRegist(EventEnum.EquipGridUpdate, UpdateAttribute);
        EventManager.UnRegist(EventEnum.TattooStoneInlayOrUpgrade, OnHandleInlayOrUpgradeEffect);
    }

    protected override void OnShow()
    {
        AddListener();

        // The incoming item's slot becomes both the local and the shared selection before
        // RefreshList runs, so the matching row can be found and focused.
        if (_data != null)
        {
            _curSelectEquipInfo = _data as ItemInfo;
            _curSelectEquipPart = _curSelectEquipInfo.slot;
            EquipUtil.Select_Stone_Tattoo_Part = _curSelectEquipPart;
        }

        RefreshList();
    }

    protected override void OnHide()
    {
        // Clears every selection field, including the shared part and _data, so the next show
        // starts fresh unless new data is passed. It also hides effects on the equipment window.
        base.OnHide();
        RemoveListener();

        _curSelectStoneTattooItem = null;
        _curSelectEquipInfo = null;
        _curSelectEquipPart = 0;
        EquipUtil.Select_Stone_Tattoo_Part = 0;
        _data = null;

        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());

    }

    List<object> _tempList = new List<object>();
    private void OnBagUpdate(object obj)
    {
        var model = ModelManager.Get<BagModel>();
        RefreshList();
    }

    void RefreshList(object obj = null)
    {
        _tempList.Clear();
        var room = _bagModel.GetRoom(ModelConst.Room_Type_EquipBag);
        // The row data is the part indices 0..7, whatever the bag holds. Each row looks up its own
        // equipment when bound.
        for (int i = 0; i < 8; i++)
        {
            var item = room.GetItem(i);
            _tempList.Add(i);
        }

        _scrollView.SetDatas(_tempList, false, false);

        // With no previous row and incoming equip info, this walks the shown rows, counting
        // positions, then focuses and selects the row whose part equals the slot. With no equip
        // info, it focuses and selects the first row. Otherwise it reselects the previous row to
        // refresh every panel; if no rows are shown, that passes null, which is ignored.
        if (_curSelectStoneTattooItem == null && _scrollView.GetShowItemDic().Count > 0)
        {
            if (_curSelectEquipInfo != null)
            {
                var enumerator = _scrollView.GetShowItemDic().GetEnumerator();
                int count = -1;
                while (enumerator.MoveNext())
                {
                    count++;
                    var value = enumerator.Current.Value;
                    var def = value as StoneTattoo_EquipPartItem;
                    int partDef = def.PartIndex;
                    if (partDef == _curSelectEquipInfo.slot)
                    {
                        _scrollView.FocusIndexToTop(count);
                        OnSelectEquipPart(value);
                        break;
                    }
                }
            }
            else
            {
                _scrollView.FocusIndexToTop(0);
                _scrollView.SetSelectFirst();
            }
        }
        else
        {
            OnSelectEquipPart(_curSelectStoneTattooItem);
        }
    }

    public override void OnDispose()
    {
        // Disposes the scroll view and both widget lists before the base class.
        _scrollView.Dispose();
        _curSelectStoneTattooItem = null;

        for (int i = 0; i < _stoneItemList.Count; i++)
        {
            _stoneItemList[i].Dispose();
        }
        _stoneItemList.Clear();

        for (int i = 0; i < _stoneAttributeList.Count; i++)
        {
            _stoneAttributeList[i].Dispose();
        }
        _stoneAttributeList.Clear();
        base.OnDispose();
    }

}
