/*
 * Lists market listings for one subtype in a recycling GridScroller, with paging on the server,
 * rank, quality and code filters, and a buy flow. UpdateView requests page 1 using the filters in
 * _itemData. The answer arrives through OnStallNewItemInfoChange, which replaces or extends
 * _syncList. OnScrollChange binds rows from _syncList on demand and prefetches the next page. Row
 * clicks set _selectCell and _selectCellKey. StartBuyItem asks for a code when needed, BuyHandle
 * checks money and sends the purchase, and OnStallNewBuyItemSucces removes the bought listing.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC.Base.Utils;
using BRIBETEC.UI;
using Object = UnityEngine.Object;

public class StallNewItemView : BaseStallNewView
{
    private GameObject _gridGo;
    private GameObject _itemGo;
    private GameObject _mask;
    private GameObject _selectRankPanel;
    private GameObject _selectQualityPanel;
    private GameObject _textEquip;

    private ButtonHelper _btnRank;
    private ButtonHelper _btnQuality;

    private CheckMarkHelper _fitCheckMark;

    private GridScroller _gridScroll;

    /// <summary>
    /// These cells are built in OnStallNewItemInfoChange, one per entry of the largest page
    /// received. OnInvisible stops their timers and OnDispose disposes them.
    /// </summary>
    private List<StallNewItemCell> _cacheList = new List<StallNewItemCell>();
    /// <summary>
    /// Holds every listing loaded so far across pages. The scroller's item count and the index
    /// passed to OnScrollChange both refer to this list.
    /// </summary>
    private List<StallItemSyncObj> _syncList = new List<StallItemSyncObj>();

    /// <summary>
    /// Holds one cell per scroller row transform. A cell is created on first bind and reused when
    /// the row shows another listing.
    /// </summary>
    private Dictionary<Transform, StallNewItemCell> _showItemDic = new Dictionary<Transform, StallNewItemCell>();

    private Text _pageInfo;
    private int _pageIndex = 0;
    private int _maxPage = 0;
    // Set while a next or previous page is asked and not yet answered, so rows bound meanwhile ask
    // for no page.
    private bool _isPageRequested = false;
    private bool _isEquipItem = false;
    /// <summary>
    /// The selected listing's key is kept apart from _selectCell because cells are reused. Both the
    /// highlight and the purchase check compare against this key.
    /// </summary>
    private string _selectCellKey;

    private StallTypeData _data;

    /// <summary>
    /// Carries the filter values hasCode, rank and quality into every list request. It is replaced
    /// by a fresh object when the view hides.
    /// </summary>
    private StallNewItemData _itemData;

    //上一个选取的Item控件
    private StallNewItemCell _selectCell = null;

    public StallNewItemView() : base(null)
    {
    }

    public override void OnDispose()
    {
        isActive = false;
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].OnDispose();
        }
        _cacheList.Clear();
        _btnRank.Dispose();
        _btnQuality.Dispose();
        _fitCheckMark.Dispose();
        base.OnDispose();
    }

    /// <summary>
    /// The loaded list is cleared and page 1 is requested; the response clears it again because its
    /// page is 1. A subtype counts as equipment when its decimal text starts with 101, 102 or 103.
    /// For example, 10105 counts and 2010 does not. Only then are the equipment label and the rank
    /// and quality buttons shown.
    /// </summary>
    public void UpdateView(StallTypeData data, bool isRate)
    {
        _data = data;
        _syncList.Clear();
        _itemData.hasCode = _fitCheckMark.IsOn;
        _model.MsgRequestNewStallList(data.subtype, 1, isRate, _itemData);
        string str = data.subtype.ToString();
        _isEquipItem = str.StartsWith("101") || str.StartsWith("102") || str.StartsWith("103");
        _textEquip.SetActive(_isEquipItem);
        _btnRank.SetVisible(_isEquipItem);
        _btnQuality.SetVisible(_isEquipItem);
    }

    private void InitRankPanel()
    {
        // Each entry of this list holds a numeric rank in element 0, which is sent to the server,
        // and a label in element 1, which is shown on the button.
        List<List<string>> rankList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8007).ConstList);
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollView = _selectRankPanel.Search("ScrollView");
        GridScroller gridScroller = scrollView.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        gridScroller._grid = scrollView.Search<RectTransform>("grid");
        gridScroller.Init(
            (trans, index) =>
            {
                // The scroller reuses row transforms, so a FilterItem is made once per transform
                // and only rebound. OnClick is replaced on every bind so that it always uses the
                // entry currently shown.
                if (!showItemDic.ContainsKey(trans))
                {
                    FilterItem filterItem = new FilterItem(trans.gameObject);
                    showItemDic.Add(trans, filterItem);
                }
                List<string> vo = rankList[index];
                FilterItem cell = showItemDic[trans];
                cell.SetData(vo[1]);
                cell.OnClick = (filterItem) =>
                {
                    _itemData.rank = Convert.ToInt32(vo[0]);
                    _btnRank.SetName(vo[1]);
                    _selectRankPanel.SetActive(false);
                    _mask.SetActive(false);
                    // Picking a rank closes the dropdown and mask, then requests page 1 again with
                    // the new filter.
                    UpdateView(_data, false);
                };
            }, rankList.Count);
    }

    private void InitQualityPanel()
    {
        // This mirrors InitRankPanel for quality. Element 0 of each entry is the value sent and
        // element 1 is the label.
        List<List<string>> qualityList = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(8009).ConstList);
        Dictionary<Transform, FilterItem> showItemDic = new Dictionary<Transform, FilterItem>();
        GameObject scrollView = _selectQualityPanel.Search("ScrollView");
        GridScroller gridScroller = scrollView.AddComponent<GridScroller>();
        gridScroller.MoveType = UIPageViewScrollType.Vertical;
        gridScroller._itemPrefab = scrollView.SearchIncludeChildren("item");
        gridScroller._grid = scrollView.Search<RectTransform>("grid");
        gridScroller.Init(
            (trans, index) =>
            {
                if (!showItemDic.ContainsKey(trans))
                {
                    FilterItem filterItem = new FilterItem(trans.gameObject);
                    showItemDic.Add(trans, filterItem);
                }
                List<string> vo = qualityList[index];
                FilterItem cell = showItemDic[trans];
                cell.SetData(vo[1]);
                cell.OnClick = (filterItem) =>
                {
                    _itemData.quality = Convert.ToInt32(vo[0]);
                    _btnQuality.SetName(vo[1]);
                    _selectQualityPanel.SetActive(false);
                    _mask.SetActive(false);
                    UpdateView(_data, false);
                };
            }, qualityList.Count);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            StallNewItemCell cell = new StallNewItemCell(trans.gameObject);
            _showItemDic.Add(trans, cell);
        }
        StallItemSyncObj vo = _syncList[index];
        StallNewItemCell c = _showItemDic[trans];
        // The highlight is decided by key and not by cell, so a reused row shows it only when it
        // holds the selected listing.
        c.isSelect = _selectCellKey == vo.key;
        // If the previous listing was on a countdown, binding a new listing stops that timer
        // inside UpdateView.
        c.UpdateView(vo);
        // Prefetch: once a row within the last three entries is shown, the next page is requested,
        // e.g. with 20 entries binding index 17 triggers it. NextPage stops at _maxPage and while a
        // page is pending.
        if (index > _syncList.Count - 4)
        {
            NextPage(null);
        }
    }

    protected override void InitView()
    {
        base.InitView();

        _itemData = new StallNewItemData();

        _gridGo = GetGameObject("itemScroll/grid");
        _itemGo = GetGameObject("itemScroll/grid/item0");

        _gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("itemScroll"));
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        // The scroller starts with no items; OnStallNewItemInfoChange sets the count once a page
        // arrives.
        _gridScroll.Init(OnScrollChange, 0);

        _pageInfo = this.GetComponent<Text>("page");

        _mask = GetGameObject("mask");
        _textEquip = GetGameObject("bg/textEquip");
        _selectRankPanel = GetGameObject("levelSelectPanel");
        _selectQualityPanel = GetGameObject("qualitySelectPanel");
        _btnRank = new ButtonHelper(GetGameObject("btnLevel"));
        _btnQuality = new ButtonHelper(GetGameObject("btnQuality"));
        // The mask catches clicks outside the dropdowns, and a click on it closes both.
        _mask.RaycastEnabled();
        UIUtil.SetClickFunc(_mask, delegate(GameObject go)
        {
            _selectRankPanel.SetActive(false);
            _selectQualityPanel.SetActive(false);
            _mask.SetActive(false);
        });
        _btnRank.SetClickEvent(() =>
        {
            // Opening one dropdown closes the other, and the mask follows whether this one is now
            // open.
            _selectRankPanel.SetActive(!_selectRankPanel.activeSelf);
            _selectQualityPanel.SetActive(false);
            _mask.SetActive(_selectRankPanel.activeSelf);
        });
        _btnQuality.SetClickEvent(() =>
        {
            _selectQualityPanel.SetActive(!_selectQualityPanel.activeSelf);
            _selectRankPanel.SetActive(false);
            _mask.SetActive(_selectQualityPanel.activeSelf);
        });
        _fitCheckMark = new CheckMarkHelper(GetGameObject("fitCheckmark"), delegate(bool isOn)
        {
            UpdateView(_data, false);
        });
        _fitCheckMark.IsOn = false;
        InitRankPanel();
        InitQualityPanel();
    }

    protected override void OnVisible()
    {
        // Paging state is reset so that a pending flag left from an earlier showing cannot block
        // NextPage.
        _pageIndex = 0;
        _isPageRequested = false;
        base.OnVisible();
        UIButton.Get(GetGameObject("upBtn"))._onClick = NextPage;
        UIButton.Get(GetGameObject("dowmBtn"))._onClick = PreviousPage;
        UIButton.Get(GetGameObject("buyBtn"))._onClick = StartBuyItem;
        EventManager.Regist(EventEnum.OnStallNewItemInfoChange, OnStallNewItemInfoChange);
        EventManager.Regist(EventEnum.OnStallNewItemCellClicked, OnStallNewItemCellClicked);
        EventManager.Regist(EventEnum.OnStallNewBuyItemSuccess, OnStallNewBuyItemSucces);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();

        // Clears the loaded listings and filters, so the next showing starts unfiltered.
        ResetItemViewPage();
        for (int i = 0; i < _cacheList.Count; i++)
        {
            // Stops the countdown timers of the cells built from page data.
            _cacheList[i].OnHide();
        }

        UIButton.Get(GetGameObject("upBtn"))._onClick = null;
        UIButton.Get(GetGameObject("dowmBtn"))._onClick = null;
        UIButton.Get(GetGameObject("buyBtn"))._onClick = null;
        EventManager.UnRegist(EventEnum.OnStallNewItemInfoChange, OnStallNewItemInfoChange);
        EventManager.UnRegist(EventEnum.OnStallNewItemCellClicked, OnStallNewItemCellClicked);
        EventManager.UnRegist(EventEnum.OnStallNewBuyItemSuccess, OnStallNewBuyItemSucces);
    }

    private void ResetItemViewPage()
    {
        _syncList.Clear();
        _itemData = new StallNewItemData();
        _fitCheckMark.IsOn = false;
        // The filter buttons go back to their default labels to match the fresh _itemData.
        _btnQuality.SetName(LanguageManager.GetWord(1002226));
        _btnRank.SetName(LanguageManager.GetWord(1002227));
    }

    private void OnStallNewItemInfoChange(object m)
    {
        // m is expected to be a MsgResponseNewStallList.
        MsgResponseNewStallList vo = m as MsgResponseNewStallList;
        // Clearing the flag lets the next prefetch or page button send a request again.
        _isPageRequested = false;
        // This comparison must run before _pageIndex is overwritten on the next line. For example,
        // at page 3 a previous-page answer for page 2 counts as earlier. A next-page answer for
        // page 4 does not, because NextPage has already set _pageIndex to 4.
        bool isEarlierPage = vo.page < _pageIndex;
        _pageIndex = vo.page;
        _maxPage = vo.all_page;
        _pageInfo.text = _pageIndex + "/" + _maxPage;
        List<StallItemSyncObj> list = vo.stalllist;
        // Page 1, or a page before the last one asked (the previous-page button), replaces the list;
        // the next pages are appended for continuous scrolling.
        if (vo.page <= 1 || isEarlierPage)
        {
            _syncList.Clear();
        }
        int index = 0;
        for (int i = 0; i < list.Count; i++)
        {
            StallNewItemCell cell = null;
            if (i >= _cacheList.Count)
            {
                GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
                cell = new StallNewItemCell(go);
                _cacheList.Add(cell);
            }
            else
            {
                cell = _cacheList[i];
            }

            // Each listing is bound to a cached cell, and new cells are added under the grid when
            // the page is longer than any before.
            cell.UpdateView(list[i]);
            _syncList.Add(list[i]);
            index++;
        }
        // All cached cells are then hidden, so the display is left to the scroller, which rebinds
        // rows from _syncList through OnScrollChange.
        for (int i = 0; i < _cacheList.Count; i++)
        {
            _cacheList[i].go.SetActive(false);
        }
        _gridScroll.UpdateItemCount(_syncList.Count, true, true);
    }

    private void OnStallNewBuyItemSucces(object obj)
    {
        // Only the first listing whose key matches is removed. When no key matches, the scroller
        // is still refreshed with the same count.
        MsgResponseNewBuyStallItem vo = obj as MsgResponseNewBuyStallItem;
        for (int i = 0; i < _syncList.Count; ++i)
        {
            StallItemSyncObj sync = _syncList[i];
            if (sync.key == vo.key)
            {
                _syncList.Remove(sync);
                break;
            }
        }
        _gridScroll.UpdateItemCount(_syncList.Count, true, false);
    }

    /// <summary>
    /// This runs from the up button and from the prefetch in OnScrollChange. _pageIndex moves ahead
    /// before the answer arrives. For example, at page 2 of 3 it asks for page 3, and further calls
    /// return until the response lands.
    /// </summary>
    private void NextPage(GameObject go)
    {
        // Page numbers are 1-based; requests stop at the last page the server reported and while
        // one is pending.
        if (_pageIndex >= _maxPage || _isPageRequested)
        {
            return;
        }
        _pageIndex += 1;
        _isPageRequested = true;
        _model.MsgRequestNewStallList(_data.subtype, _pageIndex, false, _itemData);
    }

    /// <summary>
    /// Unlike NextPage, this leaves _pageIndex alone. The response sets it, and because that page
    /// is earlier the list is replaced rather than appended.
    /// </summary>
    private void PreviousPage(GameObject go)
    {
        if (_pageIndex <= 1 || _isPageRequested)
        {
            return;
        }
        _isPageRequested = true;
        _model.MsgRequestNewStallList(_data.subtype, _pageIndex - 1, false, _itemData);
    }

    //开始交易物品交易
    private void StartBuyItem(GameObject go)
    {
        // The cell must still hold the listing that was clicked. A reused cell may have been
        // rebound to another listing, and then its key no longer matches.
        if (_selectCell == null || _selectCell.syncStruct.key != _selectCellKey)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002228));
            return;
        }
        // For code-marked listings, a keyboard of up to 6 digits opens at a fixed offset from the
        // buy button. The purchase continues in OkBtnClickCallBack.
        if (_selectCell.syncStruct.code != 0)
        {
            RectTransform rect = go.transform as RectTransform;
            Vector3 pos = rect.anchoredPosition;
            pos.x -= 175;
            pos.y += 280;
            UIManager.Instance.GetWndIntance<WndNumKeyboard>().Show(pos, 6, OkBtnClickCallBack);
            return;
        }
        // Buy info is recorded only on this path; code-marked purchases go to BuyHandle without
        // it.
        ModelManager.Get<StoreModel>().SetBuyInfo(BuyWay.Trade, _selectCell.syncStruct.itemid, _selectCell.syncStruct.num);
        BuyHandle(0);
    }

    private void OkBtnClickCallBack(int num)
    {
        string str = num.ToString();
        // Entries whose decimal text is longer than six characters are rejected, such as 1234567.
        if (str.Length > 6)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002171));
            return;
        }
        BuyHandle((uint)num);
    }

    private void BuyHandle(uint inputCode)
    {
        // The money check uses num times price. For example, num 5 and price 20 check for 100 of
        // the money type configured for the item.
        int buyCount = _selectCell.syncStruct.num;
        ConfigStallnewconfig stallnewCfg = ConfigManager.GetConfig<ConfigStallnewconfig>(_selectCell.syncStruct.itemid);
        int ownerNum = MoneyUtil.CheckLackMoneyNum(stallnewCfg.MoneyType, buyCount * _selectCell.syncStruct.price);
        // A positive result from the money check counts as a shortfall. If that money can be
        // exchanged, the keyboard closes and the exchange window opens with the type and the
        // amount.
        if (ownerNum > 0 && MoneyUtil.IsCanExchange(stallnewCfg.MoneyType))
        {
            UIManager.Instance.HideWnd<WndNumKeyboard>();
            UIManager.Instance.ShowWnd<WndChangeMoney>(new object[] { stallnewCfg.MoneyType, ownerNum });
            return;
        }

        if (ownerNum > 0)
        {
            MoneyUtil.ShowNotEnoughTip(stallnewCfg.MoneyType);
            return;
        }
        // The purchase request is sent only when there is no shortfall. The code entered, or 0,
        // goes with it.
        ModelManager.Get<StallNewModel>().MsgRequestNewBuyStallItem(_selectCell.syncStruct, _data.subtype, _selectCell.syncStruct.num, inputCode);
    }

    private void OnStallNewItemCellClicked(object obj)
    {
        StallNewItemCell cell = obj as StallNewItemCell;
        if (_selectCell != null)
        {
            // The old highlight is cleared before the new one is set, so only one cell shows it.
            _selectCell.isSelect = false;
        }
        _selectCell = cell;
        _selectCellKey = cell.syncStruct.key;
        _selectCell.isSelect = true;
    }

    /// <summary>
    /// Wraps one row of the rank or quality dropdown. The panels assign OnClick on every bind.
    /// </summary>
    private class FilterItem : BaseItemView
    {
        private Text _txtName;
        public FilterItem(GameObject go, ScrollRect scrollRect = null) : base(go, scrollRect)
        {
            InitView();
        }

        protected override void InitView()
        {
            base.InitView();
            bxm.RaycastEnabled();
            _txtName = bxm.Search<Text>("Text");
        }

        public void SetData(string name)
        {
            _txtName.text = name;
        }
    }
}
