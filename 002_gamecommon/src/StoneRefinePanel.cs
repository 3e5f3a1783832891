/*
 * Drives the gem-refining tab of the equipment window. It has three areas: a left list of occupied
 * equipment slots; a center area with the chosen slot's six gem holes, refine experience and level
 * condition; and a right area with attribute rows, refine materials and two refine buttons.
 * Choosing a slot runs OnSelectEquipPart, which stores the slot in _curSelectEquipPart and in the
 * shared EquipUtil.Select_Stone_Refine_Part, then rebuilds every other area from bag, equip and
 * config data. OnShow registers bag and grid update events that re-run RefreshList, and OnHide
 * unregisters them and clears the selection. The buttons check the cached slot, condition flag and
 * material before calling RequestEquipStoneRefine on EquipControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

/// <summary>
/// 宝石精炼面板
/// </summary>
public class StoneRefinePanel : EquipSubView
{
    private GameObject _leftPanel;
    private GameObject _equipPartScrollRoot;
    private GameObject _equipPartTemplateGo;
    private UIScrollView _scrollView;

    //持有的装备索引
    private List<int> _equipPartDatas;

    //记录当前选中装备弹出
    private StoneRefine_EquipPartItem _curSelectStoneRefineItem;
    //记录当前选中装备
    private ItemInfo _curSelectEquipInfo;


    private GameObject _centerPanel;
    private GameObject _curEquipPanel;
    private ItemCell _targetCell;

    private GameObject _itemPanel;
    private List<StoneRefine_StoneItem> _stoneItemList = new List<StoneRefine_StoneItem>();

    private Text _expText;
    private Image _expBar;

    private Text _conditionText;

    private GameObject _rightPanel;
    private GameObject _attributePanel;
    private List<StoneRefine_AttributeItem> _stoneAttributeList = new List<StoneRefine_AttributeItem>();

    private GameObject _curHasPanel;
    private GameObject _hasScrollViewRoot;
    private GameObject _hasTemplateGo;
    private UIScrollView _hasScrollView;

    private Button _oneBtn;
    private Button _cntBtn;

    /// <summary>
    /// -1 means no slot is chosen, and both buttons test for it first; otherwise this holds the
    /// zero-based slot index that the left list rows carry as data.
    /// </summary>
    private int _curSelectEquipPart = -1;
    private StoneRefine_BagGoodItem _curSelectBagItem;

    /// <summary>
    /// Cached by UpdateCondition so the buttons can refuse a refine without re-running the level
    /// check.
    /// </summary>
    private bool _isConditionOk;

    private EquipControl _equipControl;
    private BagModel _bagModel;
    private StoreModel _storeModel;
    private EquipModel _equipModel;


    public StoneRefinePanel(GameObject go)
        : base(go)
    {
        _equipControl = ControlManager.Get<EquipControl>();
        _bagModel = ModelManager.Get<BagModel>();
        _equipPartDatas = new List<int>();
        _storeModel = ModelManager.Get<StoreModel>();
        _equipModel = ModelManager.Get<EquipModel>();

    }
    protected override void InitView()
    {
        base.InitView();


        _leftPanel = UGUITools.Find(_gameObject, "leftPanel");
        _equipPartScrollRoot = UGUITools.Find(_leftPanel, "scroll");
        _equipPartTemplateGo = UGUITools.Find(_leftPanel, "scroll/item");
        _equipPartTemplateGo.SetActive(false);
        // Left list rows are StoneRefine_EquipPartItem objects built from the hidden template, and
        // clicks on them arrive in OnSelectEquipPart.
        _scrollView = new UIScrollView(_equipPartScrollRoot, _equipPartTemplateGo, typeof(StoneRefine_EquipPartItem).Name, 281, 505);
        _scrollView.SetSpacing(0, 8);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetItemClickCallBack(OnSelectEquipPart);


        _centerPanel = UGUITools.Find(_gameObject, "centerPanel");
        _curEquipPanel = UGUITools.Find(_centerPanel, "curEquipPanel");
        _targetCell = new ItemCell();
        GameObject targetCellGo = UGUITools.Find(_curEquipPanel, "iconCell");
        _targetCell.go = targetCellGo;
        _targetCell._onClick = (CellBase go) => {
            ItemCellUtil.OnClickCell(_targetCell, ItemMenuType.None);
        };

        _itemPanel = UGUITools.Find(_centerPanel, "items");
        // Six fixed hole cells named item1 to item6; each gets a zero-based index, which matches
        // the hole keys UpdateStoneData looks up.
        for (int i = 0; i < 6; ++i)
        {
            GameObject itemGo = UGUITools.Find(_itemPanel, string.Format("item{0}", i + 1));
            StoneRefine_StoneItem stoneRefineStoneItem = new StoneRefine_StoneItem(itemGo);
            stoneRefineStoneItem.SetGridIndex(i);
            _stoneItemList.Add(stoneRefineStoneItem);
        }

        _expText = UGUITools.GetComponent<Text>(_centerPanel, "exp/proText");
        _expBar = UGUITools.GetComponent<Image>(_centerPanel, "exp/pro");

        _conditionText = UGUITools.GetComponent<Text>(_centerPanel, "conditionText");
        _conditionText.text = string.Empty;

        _rightPanel = UGUITools.Find(_gameObject, "rightPanel");
        _attributePanel = UGUITools.Find(_rightPanel, "attributePanel");
        // Four fixed attribute rows; UpdateAttribute never fills more than these.
        for (int i = 0; i < 4; ++i)
        {
            GameObject itemGo = UGUITools.Find(_attributePanel, string.Format("item{0}", i + 1));
            StoneRefine_AttributeItem attributeItem = new StoneRefine_AttributeItem(itemGo);
            _stoneAttributeList.Add(attributeItem);
        }

        _curHasPanel = UGUITools.Find(_rightPanel, "curHasPanel");

        _oneBtn = UGUITools.GetComponent<Button>(_rightPanel, "onceBtn");
        // Single refine: the checks run in this order and stop at the first failure with a tip.
        // They require a chosen slot, the level condition, at least one inlaid gem, an owned
        // material and a non-zero experience need for the next level; only then is one material
        // sent.
        _oneBtn.onClick.AddListener(() =>
        {
            if (_curSelectEquipPart == -1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000684));
                return;
            }

            if (!_isConditionOk)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000685));
                return;
            }

            if (!_equipModel.HasInlayAnyStoneHold(_curSelectEquipPart))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000686));
                return;
            }

            // With no selected material (SelectDefaultBagGoodItem found none), the owned count is
            // taken as 0.
            int hasNum = null == _curSelectBagItem ? 0 : BagModel.NumOwn(_curSelectBagItem.ItemId());
            if (hasNum <= 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000687));
                return;
            }


            int needExp = StoneUtil.GetStoneRefineNextLevelNeedExt(_curSelectEquipPart);
            if (needExp == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000688));
                return;
            }

            _equipControl.RequestEquipStoneRefine(_curSelectBagItem.ItemId(), 1, _curSelectEquipPart);
        });

        _cntBtn = UGUITools.GetComponent<Button>(_rightPanel, "cntBtn");
        // Batch refine runs the same checks as the single button, also requires grid data, then
        // works out how many materials are needed to reach the next level.
        _cntBtn.onClick.AddListener(() =>
        {
            if (_curSelectEquipPart == -1)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000684));
                return;
            }

            if (!_isConditionOk)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000685));
                return;
            }


            if (!_equipModel.HasInlayAnyStoneHold(_curSelectEquipPart))
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000686));
                return;
            }

            int hasNum = null == _curSelectBagItem ? 0 : BagModel.NumOwn(_curSelectBagItem.ItemId());
            if (hasNum <= 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000687));
                return;
            }

            int needExp = StoneUtil.GetStoneRefineNextLevelNeedExt(_curSelectEquipPart);
            if (needExp == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000688));
                return;
            }

            EquipGridData gridData = EquipUtil.GetEquipGridInfo(_curSelectEquipPart);
            if (null == gridData)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000689));
                return;
            }

            //强化消耗个数
            int bagConstNum = 0;

            //强化后经验
            int estimateExp = (int)gridData.stone_refine_exp;

            //从有到无 判断能不能将当前父节点装备强化
            for (int i = 0; i < hasNum; ++i)
            {
                // Counts materials one at a time until the estimate reaches needExp or the owned
                // stock runs out. Example: exp 30, needExp 100, 25 per item, 5 owned gives 55, 80,
                // 105, so it stops at 3; with only 2 owned it sends 2 and ends at 80.
                bagConstNum++;
                estimateExp += _curSelectBagItem.ItemAddExp();
                if (estimateExp >= needExp)
                {
                    break;
                }
            }

            // The count sent is at least 1, because hasNum passed the > 0 check, and at most
            // hasNum.
            _equipControl.RequestEquipStoneRefine(_curSelectBagItem.ItemId(), bagConstNum, _curSelectEquipPart);
        });

        _hasScrollViewRoot = UGUITools.Find(_curHasPanel, "scrollView");
        _hasTemplateGo = UGUITools.Find(_hasScrollViewRoot, "item");
        _hasScrollView = new UIScrollView(_hasScrollViewRoot, _hasTemplateGo, typeof(StoneRefine_BagGoodItem).Name, 300, 100);
        _hasScrollView.SetDir(UIScrollViewScrollType.Horizontal);
        // Material rows are StoneRefine_BagGoodItem objects built from the data rows that
        // UpdateBagMat sets.
        _hasScrollView.SetItemClickCallBack(OnSelectBagGoodItem);

    }

    /// <summary>
    /// 选择或刷新了了装备
    /// </summary>
    private void OnSelectEquipPart(object obj)
    {
        // Also called by RefreshList with the row already chosen; a null or other-typed argument
        // returns before any state changes.
        StoneRefine_EquipPartItem item = obj as StoneRefine_EquipPartItem;
        if (null == item)
        {
            return;
        }

        _curSelectStoneRefineItem = item;
        _curSelectEquipPart = item.PartIndex;
        // The shared static must be set before UpdateSelect, because each left row compares its
        // own slot against it.
        EquipUtil.Select_Stone_Refine_Part = _curSelectEquipPart;

        // The order below matters: material rows are rebuilt before a default material is picked,
        // and the condition flag is refreshed last, so later button clicks see this slot's state.
        UpdateSelect();

        //更新宝石列表
        UpdateStoneData();


        //更新当前装备
        UpdateTargetData();

        //更新宝石精炼材料
        UpdateBagMat();

        //默认选中宝石精炼材料
        SelectDefaultBagGoodItem();

        //更新属性
        UpdateAttribute();

        //更新精炼经验
        UpdateExp();

        UpdateCondition();
    }

    private void UpdateSelect()
    {
        // Only rows the scroll view currently shows are touched, and each one decides its own
        // highlight.
        Dictionary<Transform, UIScrollItem> showItemDic = _scrollView.GetShowItemDic();
        var etor = showItemDic.GetEnumerator();
        while (etor.MoveNext())
        {
            StoneRefine_EquipPartItem item = etor.Current.Value as StoneRefine_EquipPartItem;
            item.UpdateSelect();
        }
    }


    /// <summary>
    /// Clicking the material that is already selected opens the item tip with the gain-way menu and
    /// keeps the selection; any other click moves the highlight to the new row.
    /// </summary>
    private void OnSelectBagGoodItem(object obj)
    {
        StoneRefine_BagGoodItem item = obj as StoneRefine_BagGoodItem;
        //重复点击当前物品
        if (null != _curSelectBagItem && _curSelectBagItem == item)
        {
            WndTemplateItemTip itemWnd = ViewManager.Get<WndTemplateItemTip>();
            itemWnd.fakeQuality = -1;

            ConfigItemBase itemCfg = ConfigManager.GetConfig<ConfigItemBase>(_curSelectBagItem.ItemId());
            itemWnd.Show(itemCfg,ItemMenuType.GainWay,TipCloseOptions.Out);
            return;
        }


        if (null != _curSelectBagItem)
        {
            _curSelectBagItem.SetSelect(false);
        }
        _curSelectBagItem = item;
        _curSelectBagItem.SetSelect(true);
    }

    /// <summary>
    /// Keeps the current material while the bag still holds at least one of it; otherwise it picks
    /// a new default from the shown rows.
    /// </summary>
    private void SelectDefaultBagGoodItem()
    {
        if (null != _curSelectBagItem)
        {
            int hasNum = BagModel.NumOwn(_curSelectBagItem.ItemId());
            if (hasNum > 0)
            {
                return;
            }
         }
        
        // Drops the old highlight before a new material is chosen.
        ClearBagGoodSelect();
        if (_hasScrollView.GetShowItemDic().Count > 0)
        {
            //鼠标在该界面激活状态 刷新列表或者切换精炼部位或者更新材料都不会重置选中精炼材料
            if (null == _curSelectBagItem)
            {
                // Fallback when no shown material is owned: the first entry of the shown rows,
                // even with zero in the bag.
                UIScrollItem first = _hasScrollView.GetShowItemDic().First().Value;
                List<UIScrollItem> tempList = _hasScrollView.GetShowItemDic().Values.ToList();
                // Sorted by ascending item id and scanned from the end, so the owned material with
                // the highest id wins. Example: ids 101, 102 and 103 owning 4, 2 and 0 select 102.
                tempList.Sort((UIScrollItem a, UIScrollItem b) =>
                    {
                        StoneRefine_BagGoodItem srBagItemA = a as StoneRefine_BagGoodItem;
                        StoneRefine_BagGoodItem srBagItemB = b as StoneRefine_BagGoodItem;
                        return srBagItemA.ItemId().CompareTo(srBagItemB.ItemId());
                    }
                );

                for (int i = tempList.Count - 1; i >= 0; --i)
                {
                    StoneRefine_BagGoodItem srBagItem = tempList[i] as StoneRefine_BagGoodItem;
                    int hasNum = BagModel.NumOwn(srBagItem.ItemId());
                    if (hasNum <= 0)
                    {
                        continue;
                    }

                    first = srBagItem;
                    break;
                }

                OnSelectBagGoodItem(first);
            }
            else
            {
                OnSelectBagGoodItem(_curSelectBagItem);
            }
        }
    }

    /// <summary>
    /// Used on hide and before re-picking a default, so no stale highlight or reference stays
    /// behind.
    /// </summary>
    private void ClearBagGoodSelect()
    {
        if (null != _curSelectBagItem)
        {
            _curSelectBagItem.SetSelect(false);
            _curSelectBagItem = null;
        }
    }

    private void UpdateStoneData()
    {
        // Without grid data the hole cells keep what they showed before; with grid data but no gem
        // map, every cell is cleared.
        EquipGridData gridData = EquipUtil.GetEquipGridInfo(_curSelectEquipPart);
        if (null != gridData)
        {
            Dictionary<int, StoneInfo> stones = _bagModel.Equip.GetGridStones(_curSelectEquipPart);
            if (null != stones)
            {
                for (int i = 0; i < _stoneItemList.Count; ++i)
                {
                    StoneInfo si = null;
                    // Hole keys are the cell indices 0 to 5; a missing key gives null, and the
                    // cell then shows its locked look.
                    stones.TryGetValue(i, out si);
                    _stoneItemList[i].SetData(si);
                }
                return;
            }

            for (int i = 0; i < _stoneItemList.Count; ++i)
            {
                _stoneItemList[i].SetData(null);
            }
        }
    }

    private void UpdateTargetData()
    {
        // The target icon is hidden when nothing is equipped in the slot.
        ItemInfo item = _bagModel.Equip.GetItem(_curSelectEquipPart);
        Util.SetActiveExt(_targetCell.go, null != item);
        if (null != item)
        {
            _targetCell.SetSlot(item,item.slot,3);
        }
    }

    /// <summary>
    /// Material rows come from a const config entry chosen by slot, and its ConstList string is
    /// parsed into one int list per row. A const id of 0 returns early and leaves the previous rows
    /// in place.
    /// </summary>
    private void UpdateBagMat(object obj=null)
    {
        int constId = StoneUtil.GetStoneRefineConstIdByEquipPart(_curSelectEquipPart);
        if (0 == constId)
        {
            return;
        }

        string str = ConfigManager.GetConfig<ConfigConstconfig>(constId).ConstList;
        List<List<int>> bagGoodDatas = StringUtil.FormatStr2Int2D(str);
        _hasScrollView.SetDatas(bagGoodDatas.Cast<object>().ToList());
    }

    //更新属性
    private void UpdateAttribute(object obj=null)
    {
        // Results past the fourth have no row and are not shown.
        List<List<int>> ret = StoneUtil.CaculateStoneBaseAttribute(_curSelectEquipPart, 1);
        for (int i = 0; i < ret.Count; ++i)
        {
            if (i >= 4)
            {
                break;
            }
            _stoneAttributeList[i].SetData(ret[i], _curSelectEquipPart);
            _stoneAttributeList[i].SetVisible(true);
        }

        // With one to three results, the row after the last one gets a fixed two-value entry
        // passed with the slot.
        if (ret.Count > 0 && ret.Count < 4)
        {
            _stoneAttributeList[ret.Count].SetData(new List<int>() {9999, 0 }, _curSelectEquipPart);
            _stoneAttributeList[ret.Count].SetVisible(true);
        }

        {
            int showHoldAttrCount = 0;
            if (ret.Count > 0)
            {
                showHoldAttrCount++;
            }
            // Hides everything after the data rows and the fixed row. Example: 2 results fill rows
            // 0 and 1, put the fixed entry in row 2 and hide row 3; 0 results hide all four; 4 or
            // more hide none.
            for (int i = (ret.Count + showHoldAttrCount); i < _stoneAttributeList.Count; ++i)
            {
                _stoneAttributeList[i].SetVisible(false);
            }
        }
    }

    //更新强化经验
    private void UpdateExp()
    {
        // Shows the slot's current refine experience against the NeedExp of the config for the
        // next level.
        EquipGridData calDyInfo = EquipUtil.GetEquipGridInfo(_curSelectEquipPart);
        if (null != calDyInfo)
        {
            uint curLvl = calDyInfo.stone_refine_lvl;
            ConfigStonerefine cfg = ConfigManager.GetConfig<ConfigStonerefine>((int)(curLvl + 1));
            // When there is no config for the next level, the text reads 0/0 and the bar has zero
            // width.
            if (null == cfg)
            {
                _expText.text ="0/0";
                _expBar.rectTransform.sizeDelta = new Vector2(0f, 27.2f);
                return;
            }

            int nextNeedExp = cfg.NeedExp;
            _expText.text = string.Format("{0}/{1}", calDyInfo.stone_refine_exp, nextNeedExp);
            // Example: 50 of 200 gives a rate of 0.25, so the bar is 79.15 wide out of the full
            // 316.6; experience above the need is clamped to a full bar.
            float rate = (1.0f * calDyInfo.stone_refine_exp / nextNeedExp);
            if (rate > 1)
            {
                rate = 1;
            }
            _expBar.rectTransform.sizeDelta = new Vector2(316.6f * rate, 27.2f);
        }
    }

    /// <summary>
    /// 条件满足不满足
    /// </summary>
    private void UpdateCondition()
    {
        int roleLevel = 0;
        ItemInfo targetEquip = _bagModel.Equip.GetItem(_curSelectEquipPart);
        // The check also returns, through roleLevel, the role level that is put into the tip text
        // when the condition fails.
        bool ret = StoneUtil.IsRightEquipForStoneRefine(targetEquip, out roleLevel);
        _conditionText.text = ret ? string.Empty : string.Format(LanguageManager.GetWord(1000690),roleLevel);
        _isConditionOk = ret;
    }


    private void AddListener()
    {
        // EquipGridUpdate is routed to both a full list refresh and a separate attribute update;
        // RemoveListener unregisters the same three pairs.
        EventManager.Regist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.Regist(EventEnum.EquipGridUpdate, RefreshList);;
        EventManager.Regist(EventEnum.EquipGridUpdate, UpdateAttribute);;
    }
    private void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagUpdate);
        EventManager.UnRegist(EventEnum.EquipGridUpdate, RefreshList);
        EventManager.UnRegist(EventEnum.EquipGridUpdate, UpdateAttribute);
    }
    protected override void OnShow()
    {
        AddListener();

        //optimize:角色瓷娃娃界面强化使用
        if (null != _data)
        {
            // When the panel is opened with an ItemInfo as _data, that item's slot becomes the
            // first selection that RefreshList scrolls to.
            _curSelectEquipInfo = (ItemInfo)_data;
            _curSelectEquipPart = _curSelectEquipInfo.slot;
            EquipUtil.Select_Stone_Refine_Part = _curSelectEquipPart;
        }

        RefreshList();

        UpdateBagMat();

        UpdateAttribute();
    }

    /// <summary>
    /// Clears the selection, the shared static and _data, so the next OnShow has to choose a slot
    /// again.
    /// </summary>
    protected override void OnHide()
    {
        base.OnHide();
        RemoveListener();

        _curSelectStoneRefineItem = null;
        _curSelectEquipInfo = null;
        _curSelectEquipPart = 0;
        EquipUtil.Select_Stone_Refine_Part = 0;
        _data = null;
        ClearBagGoodSelect();

        EffectUtil.HideEffect<WndEquip>(ViewManager.Get<WndEquip>());
    }

    private void OnBagUpdate(object obj)
    {
        RefreshList();
    }


    /// <summary>
    /// 刷新左侧装备列表
    /// </summary>
    /// <param name="obj"></param>
    private void RefreshList(object obj=null)
    {
        // Walks slots 0 to 7 of the equipment bag room; only occupied slots become rows, and each
        // row's data is its slot index.
        List<object> showItems = new List<object>();

        _equipPartDatas.Clear();
        ItemRoom equipRoom = _bagModel.GetRoom(ModelConst.Room_Type_EquipBag);

        for (int i = 0; i < 8; ++i)
        {
            ItemInfo info = equipRoom.GetItem(i);
            if (null != info)
            {
                _equipPartDatas.Add(i);
                showItems.Add(i);
            }
        }

        _scrollView.SetDatas(showItems);

        // With no row chosen yet, it selects either the slot from _data or the top row; otherwise
        // it re-runs the full refresh for the row already chosen.
        if (null == _curSelectStoneRefineItem && _scrollView.GetShowItemDic().Count > 0)
        {
            //optimize:角色瓷娃娃界面强化使用
            if (null != _curSelectEquipInfo)
            {
                // The number of entries passed before the match, counted in the dictionary's
                // enumeration order, is used as the scroll index. If no row matches the slot,
                // nothing is selected.
                var etor = _scrollView.GetShowItemDic().GetEnumerator();
                int index = -1;
                while (etor.MoveNext())
                {
                    index++;
                    UIScrollItem item = etor.Current.Value;
                    int partIndex = (item as StoneRefine_EquipPartItem).PartIndex;
                    if (partIndex == _curSelectEquipInfo.slot)
                    {
                        _scrollView.FocusIndexToTop(index);
                        OnSelectEquipPart(item);
                        return;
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
            OnSelectEquipPart(_curSelectStoneRefineItem);
        }
    }

    /// <summary>
    /// Disposes both scroll views and every hole and attribute cell, then empties the lists so they
    /// hold no disposed cells.
    /// </summary>
    public override void OnDispose()
    {
        _scrollView.Dispose();
        _hasScrollView.Dispose();
        _curSelectStoneRefineItem = null;
        for (int i = 0; i < _stoneItemList.Count; ++i)
        {
            _stoneItemList[i].Dispose();
        }
        _stoneItemList.Clear();

        for (int i = 0; i < _stoneAttributeList.Count; ++i)
        {
            _stoneAttributeList[i].Dispose();
        }
        _stoneAttributeList.Clear();
        base.OnDispose();
    }
}
