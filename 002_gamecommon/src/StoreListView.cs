/*
 * Lists the products of one first-level store tab in a two-column grid, with up to six
 * second-level toggles above it. SetTabInfo is the entry point: it records the tab and shows
 * toggles for sub-tabs that have at least one showable product. It then loads the chosen sub-tab
 * through UpdateItems, resets the selection and can preselect an item by config ID. Item views are
 * taken from and returned to a shared recycle pool. Clicking an item passes its template to
 * _infoView, and OnShow and OnHide add and remove the handlers that refresh limits, red dots and
 * custom-need state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class StoreListView : BaseSubView
{
    /// <summary>
    /// The sub-tab whose page shows the daily chivalrous tip text and its info button.
    /// </summary>
    private const int XiaYiType = 1202;
    /// <summary>
    /// Visible height of the scroll area; the grid is never made shorter than this.
    /// </summary>
    private const float ScrollHeight = 507f;
    private StoreModel _model;

    /// <summary>
    /// Static, so the pool ID is shared by all instances and items recycled by one list view can be
    /// reused by another.
    /// </summary>
    private static int RecycleId = RecyclePoolControl.GetApplyId("StoreListView");

    private static int RecycleTime = 30;

    private Text _desText;
    private GameObject _gridGo;
    private GameObject _itemGo;
    /// <summary>
    /// Capacity 6 matches the six toggle objects btn0 to btn5 created in InitView.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>(6);
    private List<GameObject> _toggleRedDotList = new List<GameObject>(6);
    private NormalToggleView _currentToggle;

    private StoreTab _currentTab;
    private int _currentSubTabId;

    private StoreItemView _currentItem;
    private List<StoreItemView> _itemList = new List<StoreItemView>();

    /// <summary>
    /// 商城详情
    /// </summary>
    public StoreItemInfoView _infoView;

    public WndStore parentView;
    

    private float DefaultDesTxtX;

    //限购物品
    private Text _xiayiTxt;
    private GameObject _xiayiBtn;

    private UnityEngine.UI.GridLayoutGroup _grid;
    private RectTransform _gridRt;

    //指引效果
    private bool showEff = false;

    //引导是哪个
    private int guideIndex = -1;

    //标签提示
    private List<List<int>> _tabNoticeDatas = new List<List<int>>();

    public StoreListView(GameObject go = null) : base(go)
    {

    }

    protected override void InitView()
    {
        base.InitView();

        _model = ModelManager.Get<StoreModel>();
        _desText = GetComponent<Text>("texts/desTxt");
        // Stored so that UpdateToggles can shift the description text relative to its layout
        // position.
        DefaultDesTxtX = _desText.rectTransform.anchoredPosition.x;

        _gridGo = GetGameObject("scroll/grid");

        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _gridRt = _gridGo.GetComponent<RectTransform>();

        _itemGo = GetGameObject("scroll/grid/item");
        // The template item stays hidden; only the copies made in CreateItem are shown.
        _itemGo.SetActive(false);

        // 限购
        _xiayiTxt = GetComponent<Text>("xiayiTips");
        _xiayiBtn = GetGameObject("xiayiInfoBtn");
        UIButton.Get(_xiayiBtn)._onClick = OnXiaYiBtnClick;

        //标签
        GameObject toggleGo;
        NormalToggleView toggleView;
        GameObject redDotGo;
        // Toggle index i lines up with sub-tab index i of the current tab throughout this class.
        for (int i = 0; i < 6; i++)
        {
            toggleGo = GetGameObject("toggles/btn" + i);
            toggleView = new NormalToggleView(OnToggleItemClickHandler, toggleGo);
            toggleView.SetColor(GlobalDefine.COLOR_BROWN, GlobalDefine.COLOR_BROWN);
            _toggleList.Add(toggleView);
            _uiTab.AddTab(toggleView);
            redDotGo = UGUITools.Find(toggleGo, "tip");
            Util.SetActiveExt(redDotGo, false);
            _toggleRedDotList.Add(redDotGo);
        }        
    }

    public void SetDes(string txt)
    {
        if (null != _desText)
        {
            _desText.text = txt;
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
    }

    /// <summary>
    /// 商城显示
    /// </summary>
    /// <param name="tab"></param>
    /// <param name="subIndex"></param>
    /// <param name="configID"></param>
    public void SetTabInfo(StoreTab tab, int subIndex, int configID)
    {
        // Clearing the current toggle first keeps the click below from being skipped by the
        // same-toggle guard in OnToggleItemClickHandler.
        ResetToggle();

        _currentTab = tab;
        UpdateToggles();

        // With one sub-tab there is no toggle to click, so its products are loaded directly;
        // subIndex must be a valid index into subTabList.
        if (_currentTab.subTabList.Count > 1)
        {
            OnToggleItemClickHandler(_toggleList[subIndex]);
        }
        else
        {
            UpdateItems(_currentTab.subTabList[subIndex].subTabId);
        }

        // Runs after the item list is rebuilt, because it reads the first showable product of
        // _currentSubTabId.
        ResetCurrentItem();
        SelectItem(configID);

        //指引效果判断
        showEff = false;
        guideIndex = -1;
        StoreControl storeControl = ControlManager.Get<StoreControl>();
        // Only the first sub-tab that StoreControl flags gets the guide effect, placed on the
        // toggle at the same index.
        for (int i = 0; i < tab.subTabList.Count; i++)
        {
            if (storeControl.CheckShowSubtabEffect(tab.subTabList[i].subTabId))
            {
                showEff = true;
                guideIndex = i;
                break;
            }
        }
        if (showEff && guideIndex != -1)
        {
            ViewManager.Get<WndStore>().AddGuideEffect(_toggleList[guideIndex].gameObject.name);
        }
        else
        {
            ViewManager.Get<WndStore>().RemoveGuideEffect();
        }
    }

    private void CheckShowXiayiTips()
    {
        _xiayiTxt.gameObject.SetActive(_currentSubTabId == XiaYiType);
        _xiayiBtn.gameObject.SetActive(_currentSubTabId == XiaYiType);

        if (_currentSubTabId == XiaYiType)
        {
            _xiayiTxt.text = LanguageManager.GetWord(23100,RoleControl.SelfData.SyncData.player.daily_chivalrous);
            // Places the info button 10 units right of the end of the rendered tip text, so it
            // follows the text width.
            UIUtil.SetX(_xiayiBtn.GetComponent<RectTransform>(), _xiayiTxt.rectTransform.anchoredPosition.x + _xiayiTxt.preferredWidth + 10f);
        }
    }

    private void OnXiaYiBtnClick(GameObject go)
    {
        var tipStr = new System.Text.StringBuilder();
        var cfgs = ConfigManager.GetConfigs<ConfigChivalrous>();
        var limits = RoleControl.SelfData.SyncData.player.chivalrouslimit;
        if (limits == null) return;
        // Builds one line for each chivalrous config that has an entry in limits: the name, the
        // current value and the daily limit, padded to 12 characters. A newline follows every line
        // except one built from the last config.
        for(var i = 0; i < cfgs.Count; ++i)
        {
            if(limits.GetValue((uint)cfgs[i].ID) != null)
            {
                tipStr.Append(string.Format("{0}：{1}/{2}", (cfgs[i] as ConfigChivalrous).Name, (uint)limits.GetValue((uint)cfgs[i].ID), (cfgs[i] as ConfigChivalrous).DailyLimit).PadRight(12));
                if(i != cfgs.Count - 1)
                {
                    tipStr.Append('\n');
                }
            }
        }

        ViewManager.Get<WndTip>().ShowNormal(tipStr.ToString(), 240f, TextAnchor.MiddleLeft);
    }

    private void SelectItem(int configId)
    {
        // configId 0 means no preselection; otherwise the first shown item whose item config ID
        // matches is selected and scrolled into view.
        if (configId != 0)
        {
            StoreItemView item = _itemList.Find(delegate (StoreItemView view) { return view.shopTemplate.itemCfg.ID == configId; });
            if (item != null)
            {
                OnStoreItemClickHandler(item);
                _currentItem.isSelect = true;
                UpdateSelectPos();
            }
        }
    }

    /// <summary>
    /// 根据选中商品的位置调整商品列表grid的y
    /// </summary>
    private void UpdateSelectPos()
    {
        int index = _itemList.IndexOf(_currentItem);
        float itemH = _grid.cellSize.y;
        float spacing = _grid.spacing.y;
        // Two items per row, so index / 2 is the row, and the grid is placed one row above it.
        // With cell height 100 and spacing 10, index 5 gives (2 - 1) * 110 = 110, while indices 0
        // and 1 give -110.
        float itemPos = (index / 2 - 1) * (itemH + spacing);

        // If that position would scroll past the end, the grid goes to its last full page instead:
        // 9 items at the same sizes give ceil(4.5) * 110 - 507 = 43.
        if (_gridRt.rect.height - ScrollHeight < itemPos)
        {
            float pos = Mathf.Ceil(_itemList.Count / 2f) * (itemH + spacing) - ScrollHeight;
            UIUtil.SetY(_gridRt, pos);
        }
        else
        {
            UIUtil.SetY(_gridRt, itemPos);
        }
    }

    private void ResetToggle()
    {
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
    }

    private void ResetCurrentItem()
    {
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
            _currentItem = null;
        }

        if (_infoView != null)
        {
            // With nothing selected, the info view is filled from the first showable product of
            // the current sub-tab, so its buy settings and default template still match the page.
            ShopItemTemplate temp = GetCurSubFirstShopItemTemplate();
            _infoView.storeTab = temp.shopCfg.TabIndex;
            _infoView.buyType = temp.shopCfg.BuyType;
            _infoView.moneyType = temp.shopCfg.MoneyType;
            _infoView.costItemId = temp.shopCfg.CostItemID;
            _infoView.UpdateBuyLimit(temp.shopCfg.SubTabIndex);
            _infoView.defaultItemTemplate = temp;
            _infoView.SetInfo(null);
        }
    }

    /// <summary>
    /// 筛选出符合商城显示条件的模板
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    private bool IsCanShow(ShopItemTemplate item)
    {   
        // ShowType 2 hides a product outright.
        if (item.shopCfg.ShowType == 2)
        {
            return false;
        }

        //职业不对
        if (item.shopCfg.CareerLimit != 0 && item.shopCfg.CareerLimit != RoleControl.SelfData.SyncData.career)
        {
            return false;
        }

        //等级不符合
        int level = RoleControl.SelfData.SyncData.player.level;
        if (item.shopCfg.LimitLevel != null)
        {
            // Outside the level range LimitLevel[0] to LimitLevel[1], a product is hidden only
            // when ShowType is 0; other show types stay listed.
            if (item.shopCfg.LimitLevel[0] > level || item.shopCfg.LimitLevel[1] < level)
            {
                if (item.shopCfg.ShowType == 0)
                {
                    return false;
                }
            }
        }

        // A purchase-limited product with none left is hidden only when IsHide is 1.
        if (item.isLimit() && item.limitNum <= 0 && item.shopCfg.IsHide == 1)
        {
            return false;
        }
        
        return true;
    }

    /// <summary>
    /// 获得当前子页签的第一个可以显示的商品
    /// </summary>
    /// <returns></returns>
    private ShopItemTemplate GetCurSubFirstShopItemTemplate()
    {
        ShopItemTemplate tempRes = null;
        List<ShopItemTemplate> tempList = _model.productListMap[_currentSubTabId];
        // Sorts the model's own list by OrderID, so later reads of productListMap see this order
        // too.
        tempList.Sort((a, b) => { return a.shopCfg.OrderID.CompareTo(b.shopCfg.OrderID); });

        for (int i = 0; i < tempList.Count; i++)
        {
            if (IsCanShow(tempList[i]) == false)
            {
                continue;
            }
            
            tempRes = tempList[i];
            break;
        }

        // When no product passes IsCanShow, the first one by OrderID is used and an error is
        // logged.
        if (tempRes == null)
        {
            tempRes = tempList[0];
            Log.LogError($"商城页签 = {_currentSubTabId}至少配置一个可选项物品");
        }

        return tempRes;
    }

    private void UpdateDesTxt()
    {
        _desText.text = "";
    }

    private string GetDay(int day)
    {
        // Days 1 to 7 each map to their own word ID; any other value falls back to the day-1 word.
        switch (day)
        {
            case 1:
                return LanguageManager.GetWord(1001708);
            case 2:
                return LanguageManager.GetWord(1001709);
            case 3:
                return LanguageManager.GetWord(1001710);
            case 4:
                return LanguageManager.GetWord(1001711);
            case 5:
                return LanguageManager.GetWord(1002061);
            case 6:
                return LanguageManager.GetWord(1002062);
            case 7:
                return LanguageManager.GetWord(1002063);
            default:
                return LanguageManager.GetWord(1001708);
        }
    }

    /// <summary>
    /// 检查是否出创建当前的子标签页
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private bool CheckSubTypeToggle(int type)
    {
        // Applies the same career, level and sold-out rules as IsCanShow but skips the ShowType 2
        // check. Returns true at the first product that passes; a sub-tab with none gets no toggle
        // and no red dot.
        List<ShopItemTemplate> list = _model.productListMap[type];

        ShopItemTemplate item;
        int level = RoleControl.SelfData.SyncData.player.level;
        for (int i = 0; i < list.Count; i++)
        {
            item = list[i];

            //职业不对
            if (item.shopCfg.CareerLimit != 0 && item.shopCfg.CareerLimit != RoleControl.SelfData.SyncData.career)
            {
                continue;
            }

            //等级限制不显示
            if (item.shopCfg.LimitLevel != null)
            {
                if (item.shopCfg.LimitLevel[0] > level || item.shopCfg.LimitLevel[1] < level)
                {
                    if (item.shopCfg.ShowType == 0)
                    {
                        continue;
                    }
                }
            }

            //限购完不显示
            if (item.isLimit() && item.limitNum <= 0 && item.shopCfg.IsHide == 1)
            {
                continue;
            }

            return true;
        }

        return false;
    }

    private void UpdateItems(int subTabId)
    {
        // Set before the lookup so that CheckShowXiayiTips and GetCurSubFirstShopItemTemplate read
        // the new sub-tab.
        _currentSubTabId = subTabId;
        // Old item views go back to the pool before new ones are made, so the grid holds only the
        // new sub-tab's items.
        ClearItem();

        if (!_model.productListMap.ContainsKey(subTabId))
        {
            Log.LogError("未找到二级标签 subtabID = " + subTabId);
            return;
        }
        List<ShopItemTemplate> list = _model.productListMap[subTabId];
        list.Sort((a, b) => { return a.shopCfg.OrderID.CompareTo(b.shopCfg.OrderID); });

        for (int i = 0; i < list.Count; i++)
        {
            if (IsCanShow(list[i]) == false)
            {
                continue;
            }

            StoreItemView item = CreateItem();
            item.downCallBack = OnStoreItemDownHandler;
            item.SetTemplate(list[i]);
        }

        UpdateDesTxt();
        UpdateGridHeight();

        CheckShowXiayiTips();
    }

    private void UpdateGridHeight()
    {
        // Two items per row, so 5 items make ceil(2.5) = 3 rows. The height is raised to
        // ScrollHeight when smaller, and the grid is scrolled back to the top.
        float height = (_grid.cellSize.y + _grid.spacing.y) * Mathf.Ceil(_itemList.Count / 2f);
        if (height < ScrollHeight)
        {
            height = ScrollHeight;
        }
        UIUtil.SetHeight(_grid.gameObject.GetComponent<RectTransform>(), height);
        UIUtil.SetY(_grid.gameObject.GetComponent<RectTransform>(), 0f);
    }

    public void UpdateTabRedDot(object obj = null)
    {
        if (_currentTab == null)
        {
            return;
        }
        // The notice list is parsed once from constant config 310006 and then kept.
        if (_tabNoticeDatas.Count == 0)
        {
            ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(310006);
            _tabNoticeDatas = StringUtil.FormatStr2Int2D(config.ConstList);
        }
       
        for (int i = 0; i < _toggleList.Count; i++)
        {
            if (i >= _currentTab.subTabList.Count)
            {
                continue;
            }
            if (CheckSubTypeToggle(_currentTab.subTabList[i].subTabId))
            {
                // The dot gets the same value once per notice entry, so it is updated only when
                // the parsed list has at least one entry.
                for (int j = 0; j < _tabNoticeDatas.Count; j++)
                {
                    bool has = _model.IsShowRedDotOnSmallTab(_currentTab.subTabList[i].subTabId);
                    Util.SetActiveExt(_toggleRedDotList[i], has);
                }
            }
        }
    }

    /// <summary>
    /// 根据二级标签页的数量更新标签页
    /// </summary>
    public void UpdateToggles()
    {
        if (_currentTab == null)
        {
            return;
        }
        // With zero or one sub-tab, all toggles are hidden and the description text returns to its
        // default X.
        if (_currentTab.subTabList.Count <= 1)
        {
            for (int i = 0; i < _toggleList.Count; i++)
            {
                HideToggle(_toggleList[i]);
            }
            UIUtil.SetX(_desText.rectTransform, DefaultDesTxtX);
            return;
        }

        for (int i = 0; i < _toggleList.Count; i++)
        {
            //没有找到二级标签的类型
            if (i >= _currentTab.subTabList.Count)
            {
                HideToggle(_toggleList[i]);
                continue;
            }

            if (CheckSubTypeToggle(_currentTab.subTabList[i].subTabId) == true)
            {
                _toggleList[i].isActive = true;
                _toggleList[i].value = _currentTab.subTabList[i].tabName;
            }
            else
            {
                HideToggle(_toggleList[i]);
            }
        }

        // The description text moves right by TAB_BTN_OFFSET per sub-tab: 3 sub-tabs move it 480
        // units, and hidden toggles still count.
        UIUtil.SetX(_desText.rectTransform, _currentTab.subTabList.Count * StoreUtil.TAB_BTN_OFFSET + DefaultDesTxtX);
    }

    private void HideToggle(NormalToggleView toggle)
    {
        toggle.value = string.Empty;
        toggle.isActive = false;
    }

    /// <summary>
    /// 物品改变需求数量
    /// </summary>
    /// <param name="obj"></param>
    private void RefreshNeedState(object obj)
    {
        // Records whether the selected item was a custom-need item before the states are
        // refreshed, so that a change to non-need can be detected afterward.
        bool remove = false;
        if (_currentItem != null && _currentItem.isNeed == true)
        {
            remove = true;
        }

        for (int i = 0; i < _itemList.Count; i++)
        {
            // obj carries the item config ID whose need state changed.
            if (_itemList[i].shopTemplate.itemCfg.ID == (int)obj)
            {
                _itemList[i].RefreshNeedState();
            }
        }

        //原本选中的不是定制
        if (remove && _currentItem.isNeed == false)
        {
            //定制已经全部购买
            ConfigShopconfig cfg = _model.GetNextSelectItem(_currentTab.tabId);
            // When the selected item stops being a custom-need item, the model picks the next one.
            // If there is none, the store window closes. One in the same tab is selected here, and
            // one in another tab reopens the visible window at that store, tab, sub-tab and item.
            if (cfg == null)
            {
                ViewManager.Get<WndStore>().IsVisible = false;
                return;
            }
            //如果有下一个定制物品
            if (cfg.TabIndex == _currentTab.tabId)
            {
                SelectItem(cfg.ItemID);
            }
            else
            {
                if (ViewManager.Get<WndStore>().IsVisible == true)
                {
                    ViewManager.Get<WndStore>().Show(cfg.StoreId, cfg.TabIndex, cfg.SubTabIndex, cfg.ItemID);
                }
            }
        }
    }

    /// <summary>
    /// Must be paired with OnHide; UpdateTabRedDot runs once right away so the dots are correct
    /// before any event arrives.
    /// </summary>
    public void OnShow()
    {
        EventManager.Regist(EventEnum.OnStoreLimitNumChange, Refresh);
        EventManager.Regist(EventEnum.OnNeedItemChange, RefreshNeedState);
        EventManager.Regist(EventEnum.MoneyUpdate, UpdateTabRedDot);
        EventManager.Regist(EventEnum.bagUpdate, UpdateTabRedDot);
        UpdateTabRedDot();
    }

    public void OnHide()
    {
        EventManager.UnRegist(EventEnum.OnStoreLimitNumChange, Refresh);
        EventManager.UnRegist(EventEnum.OnNeedItemChange, RefreshNeedState);
        EventManager.UnRegist(EventEnum.MoneyUpdate, UpdateTabRedDot);
        EventManager.UnRegist(EventEnum.bagUpdate, UpdateTabRedDot);
    }

    /// <summary>
    /// After limit counts change, a selected item that is limited and sold out is deselected, and
    /// the info view falls back to the sub-tab's default product.
    /// </summary>
    private void Refresh(object obj)
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].UpdateLimitNum();
        }

        if (_currentItem != null)
        {
            if (_currentItem.shopTemplate.isLimit() && _currentItem.shopTemplate.limitNum <= 0)
            {
                ResetCurrentItem();
            }
        }

        _infoView.UpdateLimitBuyNum();
    }

    private void OnToggleItemClickHandler(NormalToggleView item)
    {
        int index = _toggleList.IndexOf(item);
        // The tab's Lua hook can veto the change by returning 1; a return of 2 makes the second
        // hook run after the switch.
        int result = _uiTab.CheckLuaFunc("HandleTabChange", index.ToString());
        if (result == 1)
        {
            return;
        }
        //指引判断
        if (showEff == true && _toggleList.IndexOf(item) == guideIndex)
        {
            ViewManager.Get<WndStore>().RemoveGuideEffect();
            StoreControl storeControl = ControlManager.Get<StoreControl>();
            storeControl.FinishGuideEff();
        }
        // The guide check above runs even when the current toggle is clicked again, but the
        // product list is rebuilt only for a different toggle.
        if (_currentToggle == item)
        {
            return;
        }
        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
        }
        _currentToggle = item;
        _currentToggle.IsOn = true;

        int subIndex = _toggleList.IndexOf(item);
        UpdateItems(_currentTab.subTabList[subIndex].subTabId);
        ResetCurrentItem();
        if (result == 2)
        {
            result = _uiTab.CheckLuaFunc("HandleTabChangeed", subIndex.ToString());
        }
    }

    private void OnStoreItemClickHandler(StoreItemView item)
    {
        // Clicking the selected item again does nothing; otherwise the old item is deselected and
        // the info view shows the new template.
        if (_currentItem == item)
        {
            return;
        }
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
        }
        _currentItem = item;

        if (_infoView != null)
        {
            _infoView.SetInfo(_currentItem.shopTemplate);
        }
    }

    private void OnStoreItemDownHandler(StoreItemView item)
    {
    }

    /// <summary>
    /// Takes a pooled item object when one is available and parents it under the grid; otherwise it
    /// clones the hidden template as a grid child. Every view is added to _itemList, which
    /// ClearItem later empties back into the pool.
    /// </summary>
    private StoreItemView CreateItem()
    {
        StoreItemView item = new StoreItemView(OnStoreItemClickHandler);
        GameObject itemGo = RecyclePoolControl.ReUse(RecycleId);
        if (null != itemGo)
        {
            item.gameObject = itemGo;
            item.parent = _gridGo.transform;
        }
        else
        {
            itemGo = UGUITools.AddChild(_gridGo, _itemGo);
            item.gameObject = itemGo;
        }
        item.isActive = true;
        _itemList.Add(item);
        return item;
    }

    private void ClearItem()
    {
        // Each view is cleared before its object returns to the pool with the RecycleTime value.
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Clear();
            RecyclePoolControl.Recycle(RecycleId, _itemList[i].gameObject, RecycleTime);
        }
        _itemList.Clear();
    }

    public override void OnDispose()
    {
        ClearItem();
        _toggleList.Clear();

        if (_currentToggle != null)
        {
            _currentToggle.IsOn = false;
            _currentToggle = null;
        }
    }
}
