/*
 * Drives the bag's compose panel. The right side lists the bag room's compose-material items in a
 * scroll grid, and clicking or double-clicking an item feeds the left side, which shows grouped
 * material counts, the target item's yield and the silver cost. Double-click picks collect in
 * _curDoubleClickItems and are summed into at most two totals in _curDoubleClickMergeNums, unbound
 * then bound; UpdateMat and the two compose buttons read these totals. A button press sends a
 * compose request through BagModel, and the bagUpdate event then rebuilds the grid and, after a
 * single compose, reselects the slots the model reports. Init must run before Show, and Show and
 * Hide register and unregister the event listeners in pairs.
 */
using System.Collections.Generic;
using System.Linq;
using BRIBETEC.Base.Utils;

public class BagComposeView : UIHelper
{
    /// <summary>
    /// Guards Show and Hide so the event listeners are registered once for each showing.
    /// </summary>
    private bool _isShow;
    private BagModel _bagModel;
    private UnityEngine.GameObject _go;

    // left panel
    private UnityEngine.GameObject _leftPanel;
    private UnityEngine.GameObject _matPanel;
    /// <summary>
    /// Two material cells: index 0 shows the first merged total and index 1 the second, matching
    /// _curDoubleClickMergeNums by position.
    /// </summary>
    private List<BagComposeMatItem> _matCellList = new List<BagComposeMatItem>();
    private UnityEngine.GameObject _secondMatGo;
    /// <summary>
    /// _targetCell shows the yield from unbound materials, or the whole yield when there is one
    /// total; _targetCell2 shows the bound yield and is visible only when both totals exist.
    /// </summary>
    private BagComposeMatItem _targetCell;
    private BagComposeMatItem _targetCell2;
    /// <summary>
    /// Three texts, in order: silver cost for one compose, silver cost for the full count, and
    /// silver owned.
    /// </summary>
    private List<UnityEngine.UI.Text> _moneyTextList = new List<UnityEngine.UI.Text>();
    private UnityEngine.UI.Text _composeNumText;
    private UnityEngine.UI.Button _oneBtn;
    private UnityEngine.UI.Button _cntBtn;
    private UnityEngine.UI.Button _addBtn;

    // right panel
    private UnityEngine.GameObject _rightPanel;
    private UnityEngine.GameObject _scrollRoot;
    private UnityEngine.GameObject _itemTemplateGo;
    private UISimpleScrollView _scrollView;
    /// <summary>
    /// Items highlighted by a single click; they all share one compose ID, because clicking an item
    /// with a different ID clears the set first.
    /// </summary>
    private HashSet<BagComposeItem> _curClickItems = new HashSet<BagComposeItem>(); 

    // double click
    private HashSet<BagComposeItem> _curDoubleClickItems = new HashSet<BagComposeItem>();
    /// <summary>
    /// Zero to two totals: the unbound stack count first if above zero, then the bound count if
    /// above zero. OnUnSelectItemEx and the material cells rely on this order.
    /// </summary>
    private List<int> _curDoubleClickMergeNums = new List<int>();
    /// <summary>
    /// Slots sent to ReqCompose, rebuilt from scratch on each button press.
    /// </summary>
    private List<int> _doubleClickSlotList = new List<int>();
    private List<BagComposeItem> _doubleClickItemList = new List<BagComposeItem>();
    /// <summary>
    /// Set by the compose-all button so that OnBagComposeSuccess skips reselecting the composed
    /// slots; it is reset after each bag update.
    /// </summary>
    private bool _clickComposeAll;

    public void Init(UnityEngine.GameObject go)
    {
        // Init runs once: a second call or a null root returns early, so cells and button
        // listeners are not built twice.
        if (_go != null || go == null)
            return;

        _go = go;
        _isShow = false;
        _go.SetActive(_isShow);

        _bagModel = ModelManager.Get<BagModel>();

        this.InitLeftPanel();
        this.InitRightPanel();
    }

    public void InitLeftPanel()
    {
        _leftPanel = this.Search(_go, "leftPanel");
        _matPanel = this.Search(_leftPanel, "matPanel");
        _secondMatGo = this.Search(_matPanel, "item2");
        // The two material cells are found as item1 and item2 and given indexes 0 and 1.
        for (int i = 0; i < 2; ++i)
        {
            var go = Search(_matPanel, $"item{i + 1}");
            var item = new BagComposeMatItem(go);
            _matCellList.Add(item);
            _matCellList[i].SetIndex(i);
        }

        _targetCell = new BagComposeMatItem(Search(_leftPanel, "targetPanel", "item1"));
        // Target cells only display results, so removing them is disabled.
        _targetCell.SetIsCanRemove(false);
        _targetCell2 = new BagComposeMatItem(Search(_leftPanel, "targetPanel", "item2"));
        _targetCell2.SetIsCanRemove(false);

        for (int i = 0; i < 3; ++i)
        {
            var text = this.Search<UnityEngine.UI.Text>(_leftPanel, "operPanel", $"item{i + 1}", "meoneyNum");
            _moneyTextList.Add(text);
        }

        _composeNumText = this.Search<UnityEngine.UI.Text>(_leftPanel, "changeNum");
        _oneBtn = this.Search<UnityEngine.UI.Button>(_leftPanel, "operPanel", "oneBtn");
        // Composes once. It checks in turn that materials are chosen, that their merged total
        // reaches the recipe's Num, and that owned silver covers one cost, showing a tip and
        // stopping at the first failure.
        _oneBtn.onClick.AddListener(() =>
        {
            if (_curDoubleClickItems.Count == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000202));
                return;
            }

            int totalMatNum = 0;
            var composeData = _curDoubleClickItems.First().GetComposeData();
            _curDoubleClickMergeNums.Foreach(t => totalMatNum += t);

            var id = _curDoubleClickItems.First().GetDynamicData().templateId;
            var name = _curDoubleClickItems.First().GetDynamicData().template.ItemName;
            if (totalMatNum < composeData.Num)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000203), composeData.Num, name));
                return;
            }

            int silver = _bagModel.OwnMoney(MoneyType.Silver);
            // The cost string is split on commas into ints, and its second value is taken as the
            // silver price.
            var costList = StringUtil.FormatStr2ListInt(composeData.Cost, ',');
            if (silver < costList[1])
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000204));
                return;
            }

            _doubleClickSlotList.Clear();
            _doubleClickItemList = _curDoubleClickItems.ToList();
            // Bound stacks go ahead of unbound ones (bound maps to -1000, unbound to 0); within
            // the same bind state, smaller stacks come first.
            _doubleClickItemList.Sort((a, b) =>
            {
                if (a.GetDynamicData().isBind == b.GetDynamicData().isBind)
                {
                    int aCnt = a.GetDynamicData().count;
                    int bCnt = b.GetDynamicData().count;
                    return aCnt.CompareTo(bCnt);
                }

                int aBind = a.GetDynamicData().isBind ? -1000 : 0;
                int bBind = b.GetDynamicData().isBind ? -1000 : 0;
                return aBind.CompareTo(bBind);
            });
            _doubleClickItemList.Foreach(item =>
            {
                var info = item.GetDynamicData();
                _doubleClickSlotList.Add(info.slot);
            });
            
            // Requests one compose using the first item's template id; leaving _clickComposeAll
            // false lets the next bag update reselect the composed slots.
            _bagModel.ReqCompose(_doubleClickSlotList, id, 1);
            _clickComposeAll = false;
        });

        _cntBtn = this.Search<UnityEngine.UI.Button>(_leftPanel, "operPanel", "cntBtn");
        // Composes as many times as the merged total allows. Example: a total of 10 with Num 3
        // gives times 3, so three times the unit silver must be owned; times is never below 1.
        _cntBtn.onClick.AddListener(() =>
        {
            if (_curDoubleClickItems.Count == 0)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000202));
                return;
            }

            int totalMatNum = 0;
            var composeData = _curDoubleClickItems.First().GetComposeData();
            _curDoubleClickMergeNums.Foreach(t => totalMatNum += t);

            var id = _curDoubleClickItems.First().GetDynamicData().templateId;
            var name = _curDoubleClickItems.First().GetDynamicData().template.ItemName;
            if (totalMatNum < composeData.Num)
            {
                QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1000203), composeData.Num, name));
                return;
            }

            int silver = _bagModel.OwnMoney(MoneyType.Silver);
            var costList = StringUtil.FormatStr2ListInt(composeData.Cost, ',');
            int totalNum = 0;
            _curDoubleClickMergeNums.Foreach(t => totalNum += t);
            int times = UnityEngine.Mathf.FloorToInt(totalNum / composeData.Num);
            if (times < 1) times = 1;
            int totalSilver = times * costList[1];
            if (silver < totalSilver)
            {
                QuickTips.ShowMsg(LanguageManager.GetWord(1000204));
                return;
            }

            // Uses the same slot order as the single compose: bound stacks first, then smaller
            // stacks.
            _doubleClickSlotList.Clear();
            _doubleClickItemList = _curDoubleClickItems.ToList();
            _doubleClickItemList.Sort((a, b) =>
            {
                if (a.GetDynamicData().isBind == b.GetDynamicData().isBind)
                {
                    int aCnt = a.GetDynamicData().count;
                    int bCnt = b.GetDynamicData().count;
                    return aCnt.CompareTo(bCnt);
                }

                int aBind = a.GetDynamicData().isBind ? -1000 : 0;
                int bBind = b.GetDynamicData().isBind ? -1000 : 0;
                return aBind.CompareTo(bBind);
            });
            _doubleClickItemList.Foreach(item =>
            {
                var info = item.GetDynamicData();
                _doubleClickSlotList.Add(info.slot);
            });

            _bagModel.ReqCompose(_doubleClickSlotList, id, times);
            _clickComposeAll = true;
        });

        _addBtn = this.Search<UnityEngine.UI.Button>(_leftPanel, "operPanel", "addCoinBtn");
        _addBtn.onClick.AddListener(() =>
        {
            // Opens the Lua window WndSelectGetCoinWay when HWModel allows coins from sharing;
            // otherwise it opens the money-change window on the recharge tab with silver exchange.
            if (HWModel.IsCanGetCoinFromShare())
            {
                LuaManager.Instance.SetLuaWndVisible("WndSelectGetCoinWay", true);
            }
            else
            {
                ViewManager.Get<WndMoneyChange>().Show(MoneyChangeTabIndex.Recharge, MoneyChangeType.SilverExchange);
            }
        });
    }

    public void InitRightPanel()
    {
        _rightPanel = this.Search(_go, "rightPanel");
        _scrollRoot = this.Search(_rightPanel, "scrollView");
        _itemTemplateGo = this.Search(_scrollRoot, "item");
        // The scroll view builds BagComposeItem cells from the item template, naming the cell type
        // by its type name.
        _scrollView = new UISimpleScrollView(_scrollRoot, _itemTemplateGo, typeof(BagComposeItem).Name, 440, 505);
        _scrollView.SetDir(UIScrollViewScrollType.Vertical);
        _scrollView.SetSpacing(10, 12);
    }

    /// <summary>
    /// 单击强化材料
    /// </summary>
    public void OnSelectItem(object obj)
    {
        // A null argument clears the highlight. An item from a different compose ID replaces the
        // current highlight, while one with the same ID is added to it.
        var newItem = obj as BagComposeItem;
        
        if (newItem == null)
        {
            _curClickItems.Foreach(t => t.SetSelect(false));
            _curClickItems.Clear();
            return;
        }

        if(_curClickItems.Count > 0 && _curClickItems.First().GetComposeData().ID != newItem.GetComposeData().ID)
        {
            _curClickItems.Foreach(t => t.SetSelect(false));
            _curClickItems.Clear();
        }

        newItem.SetSelect(true);
        _curClickItems.Add(newItem);
    }

    /// <summary>
    /// 双击强化材料
    /// </summary>
    public void OnSelectItemEx(object obj)
    {
        var newItem = obj as BagComposeItem;
        // Null resets the left panel. The first material and target cells are emptied and the
        // second ones hidden, and the two cost texts show placeholders while the owned-silver text
        // is kept. Both selections are then cleared and all non-empty grid items are un-grayed.
        if (newItem == null)
        {
            _matCellList[0].SetData(0);
            _targetCell.SetData(0);
            _targetCell2.SetVisible(false);
            _matCellList[1].SetVisible(false);

            _composeNumText.text = string.Empty;
            for (int i = 0; i < 2; ++i)
            {
                _moneyTextList[i].text = "---";
            }

            _curDoubleClickItems.Clear();
            _curDoubleClickMergeNums.Clear();

            OnSelectItem(null);
            SetComposeItemState(0);
            return;
        }

        // An item of another compose ID starts a new material group; an item with the same ID
        // joins the current group.
        if (_curDoubleClickItems.Count > 0
            && _curDoubleClickItems.First().GetComposeData().ID != newItem.GetComposeData().ID)
        {
            _curDoubleClickItems.Clear();
        }
        _curDoubleClickItems.Add(newItem);

        _curDoubleClickMergeNums.Clear();
        // Totals are recomputed from the whole set each time. Example: unbound stacks of 4 and 3
        // plus a bound stack of 5 give [7, 5], while only bound stacks give [5].
        int unbindNum = 0;
        int bindNum = 0;
        if (_curDoubleClickItems.Count > 0)
        {
            foreach (var item in _curDoubleClickItems)
            {
                var itemInfo = item.GetDynamicData();
                if (!itemInfo.isBind)
                {
                    unbindNum += itemInfo.count;
                }
                else
                {
                    bindNum += itemInfo.count;
                }
            }
            if (unbindNum > 0) _curDoubleClickMergeNums.Add(unbindNum);
            if (bindNum > 0) _curDoubleClickMergeNums.Add(bindNum);
        }
        
        UpdateMat();
        SetComposeItemState(1);
    }

    /// <summary>
    /// Removes one material cell's items. Index 0 drops the unbound items and index 1 the bound
    /// ones, which matches the total order when both totals exist; with a single total, the whole
    /// selection is reset instead.
    /// </summary>
    public void OnUnSelectItemEx(int index)
    {
        if (_curDoubleClickMergeNums.Count == 1)
        {
            OnSelectItemEx(null);
            return;
        }

        var aList = _curDoubleClickItems.ToList();
        // Walks backward so that removing from aList does not skip entries.
        for (int i = (aList.Count - 1); i >= 0; --i)
        {
            var itemInfo = aList[i].GetDynamicData();
            if (index == 0 && !itemInfo.isBind)
            {
                aList.Remove(aList[i]);
            }
            else if (index == 1 && itemInfo.isBind)
            {
                aList.Remove(aList[i]);
            }
        }
        // Rebuilds the set from the filtered list, keeping only the other bind group.
        _curDoubleClickItems.Clear();

        for (int i = 0; i < aList.Count; ++i)
        {
            _curDoubleClickItems.Add(aList[i]);
        }

        _curDoubleClickMergeNums.RemoveAt(index);

        UpdateMat();
        SetComposeItemState(1);
    }

    /// <summary>
    /// State 0 un-grays every non-empty cell. State 1 grays every cell whose compose ID differs
    /// from the current material group, empty cells included; it reads the first material item, so
    /// it needs a non-empty selection.
    /// </summary>
    public void SetComposeItemState(int state = 0)
    {
        if (state == 0)
        {
            var items = _scrollView.GetShowItemList();
            for (int i = 0; i < items.Count; ++i)
            {
                var item = items[i] as BagComposeItem;
                if (!item.IsEmpty())
                {
                    item.SetGray(false);
                }
            }
            return;
        }

        if (state == 1)
        {
            var items = _scrollView.GetShowItemList();
            for (int i = 0; i < items.Count; ++i)
            {
                var item = items[i] as BagComposeItem;

                if (_curDoubleClickItems.First() != null
                && _curDoubleClickItems.First().GetComposeData() != null
                            && item.GetComposeData() != null
                            && _curDoubleClickItems.First().GetComposeData().ID == item.GetComposeData().ID)
                {
                    item.SetGray(false);
                }
                else
                {
                    item.SetGray(true);
                }
            }
        }
    }

    public void UpdateMat()
    {
        // Reads the first material item and the first total, so at least one of each must exist.
        var info = _curDoubleClickItems.First();

        var composeData = info.GetComposeData();
        _targetCell.SetData(composeData.TargetItemId);
        _targetCell2.SetData(composeData.TargetItemId);

        // isBind is true if any chosen stack is bound; it sets the bind mark only when there is a
        // single total.
        bool isBind = false;
        foreach (var item in _curDoubleClickItems)
        {
            var itemInfo = item.GetDynamicData();
            if (itemInfo.isBind)
            {
                isBind = true;
                break;
            }
        }

        for (int i = 0; i < _curDoubleClickMergeNums.Count; ++i)
        {
            _matCellList[i].SetData(composeData.ID);
            _matCellList[i].SetText(_curDoubleClickMergeNums[i].ToString());
        }
        // The second material cell shows only when there are two totals, and it is then the bound
        // one.
        _matCellList[1].SetVisible(_curDoubleClickMergeNums.Count == 2);
        if (_curDoubleClickMergeNums.Count == 2)
        {
            _matCellList[1].SetBind(true);
        }
        else
        {
            _matCellList[0].SetBind(isBind);
        }

        var costList = StringUtil.FormatStr2IntList(composeData.Cost, ',');
        var needInfo = costList[0];
        var needSilver = costList[1];

        int totalNum = 0;
        _curDoubleClickMergeNums.Foreach(t => totalNum += t);
        int times = UnityEngine.Mathf.FloorToInt(totalNum / composeData.Num);

        _moneyTextList[0].text = needSilver.ToString();
        _moneyTextList[1].text = (needSilver * times).ToString();
        _composeNumText.text = string.Format(LanguageManager.GetWord(1000205), composeData.Num, 1);

        // With two totals, unbound materials give the unbound yield, and their remainder joins the
        // bound stack for the bound yield. Example: Num 3, unbound 7, bound 5: cell 1 shows 2,
        // cell 2 shows (7 % 3 + 5) / 3 = 2, and times is 12 / 3 = 4.
        if (_curDoubleClickMergeNums.Count == 2)
        {
            int resCnt1 = UnityEngine.Mathf.FloorToInt(_curDoubleClickMergeNums[0]/ composeData.Num);
            _targetCell.SetText(resCnt1.ToString());
            _targetCell.SetBind(false);
            int resCnt2 = UnityEngine.Mathf.FloorToInt((_curDoubleClickMergeNums[0] % composeData.Num + _curDoubleClickMergeNums[1]) / composeData.Num);
            _targetCell2.SetText(resCnt2.ToString());
            _targetCell2.SetBind(true);
            _targetCell2.SetVisible(true);
        }
        else
        {
            int resCnt1 = UnityEngine.Mathf.FloorToInt(_curDoubleClickMergeNums[0] / composeData.Num);
            _targetCell.SetText(resCnt1.ToString());
            _targetCell.SetBind(isBind);
            _targetCell2.SetVisible(false);
        }
    }


    /// <summary>
    /// Refreshes the owned-silver text; Show also calls it directly.
    /// </summary>
    public void OnMoneyUpdate(object obj)
    {
        int silver = _bagModel.OwnMoney(MoneyType.Silver);
        _moneyTextList[2].text = silver.ToString();
    }

    public void AddListener()
    {
        // bagUpdate is handled as a finished compose, so any bag change rebuilds the grid and
        // resets the selection.
        EventManager.Regist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.Regist(EventEnum.bagUpdate, OnBagComposeSuccess);
    }

    public void RemoveListener()
    {
        EventManager.UnRegist(EventEnum.MoneyUpdate, OnMoneyUpdate);
        EventManager.UnRegist(EventEnum.bagUpdate, OnBagComposeSuccess);
    }

    /// <summary>
    /// A slot of -1 means no preselection; otherwise the item in that bag slot is chosen as
    /// material after the grid is rebuilt.
    /// </summary>
    public void Show(int slot = -1)
    {
        if (_isShow)
            return;

        this.AddListener();

        _isShow = true;
        _go.SetActive(_isShow);

        OnMoneyUpdate(null);
        UpdateComposeData();
        if (slot != -1)
        {
            this.AutoSelectAssignSlot(slot);
        }
    }

    public void Hide()
    {
        if (!_isShow)
            return;

        this.RemoveListener();
        _isShow = false;
        _go.SetActive(_isShow);
    }

    /// <summary>
    /// Rebuilding clears both selections. Reselecting each reported slot through
    /// AutoSelectAssignSlot adds it back to the material group, and the model's list is then
    /// cleared so a later, unrelated update does not reselect those slots.
    /// </summary>
    private void OnBagComposeSuccess(object obj)
    {
        UpdateComposeData();
        var slots = _bagModel.CurComposeSlotList;
        if (!_clickComposeAll)
        {
            for (int i = 0; i < slots.Count; ++i)
            {
                this.AutoSelectAssignSlot(slots[i]);
            }
        }        
        _bagModel.CurComposeSlotList.Clear();
        _clickComposeAll = false;
    }

    private void UpdateComposeData()
    {
        // Collects the bag room's items that BagModel marks as compose materials.
        List<ItemInfo> tempList = new List<ItemInfo>();
        var room = _bagModel.GetRoom(ModelConst.Room_Type_Bag);
        var itemDatas = room.AllItems;
        itemDatas.Foreach(t =>
        {
            if (_bagModel.IsComposeMat(t.templateId))
            {
                tempList.Add(t);
            }
        });

        // Orders by descending template id; within one template, bound stacks come before unbound
        // ones.
        tempList.Sort((a, b) =>
        {
            if (a.templateId == b.templateId)
            {
                int aBind = a.isBind ? 1 : 2;
                int bBind = b.isBind ? 1 : 2;
                return aBind.CompareTo(bBind);
            }
            return b.templateId.CompareTo(a.templateId);
        });

        // Pads with null cells to at least 30, and beyond that to a multiple of 5. Example: 32
        // materials give CeilToInt(6.4) = 7 rows, so 3 nulls are added to reach 35.
        if (tempList.Count < 30)
        {
            for (int i = tempList.Count; i < 30; ++i)
            {
                tempList.Add(null);
            }
        }
        else
        {
            int cnt = UnityEngine.Mathf.CeilToInt(tempList.Count / 5f);
            for (int i = tempList.Count; i < cnt * 5; ++i)
            {
                tempList.Add(null);
            }
        }

        _scrollView.SetDatas(tempList.Cast<object>().ToList());

        // New data makes both selections stale, so both are reset.
        this.OnSelectItem(null);
        this.OnSelectItemEx(null);

    }

    /// <summary>
    /// Takes the first shown item in that slot as both the single- and double-click selection;
    /// nothing happens if no item matches.
    /// </summary>
    public void AutoSelectAssignSlot(int slot)
    {
        var items = _scrollView.GetShowItemList();
        for (int i = 0; i < items.Count; ++i)
        {
            var item = items[i] as BagComposeItem;
            if (item.GetDynamicData() != null
                && item.GetDynamicData().slot == slot)
            {
                this.OnSelectItem(item);
                this.OnSelectItemEx(item);
                break;
            }
        }
    }

    /// <summary>
    /// Disposes the cells and scroll view; event listeners are removed only by Hide.
    /// </summary>
    public void Dispose()
    {
        for (int i = 0; i < _matCellList.Count; ++i)
        {
            _matCellList[i].Dispose();
        }
        _matCellList.Clear();

        _targetCell.Dispose();
        _targetCell2.Dispose();

        _scrollView.Dispose();
    }
}
