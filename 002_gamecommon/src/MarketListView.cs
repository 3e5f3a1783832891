/*
 * Lists market items for one subtype in a vertically recycling GridScroller and tracks one
 * selected entry. SetType stores the subtype, sends listen and info requests through _model,
 * clears the selection and rebuilds _realInfoList. The scroller then calls OnScrollChange for each
 * visible row, which wraps the row's transform in a cached MarketItemView and binds the entry at
 * that index. Clicking a row selects it, updates the price text and hides the bag view's selection
 * border. Both event handlers are registered in InitView and removed in OnDispose.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class MarketListView : BaseMarketView
{
    GameObject _itemGo;
    GridLayoutGroup _grid;
    Text _priceTxt;
    int _subType;
    int _type;
    MarketItemView _currentItem;
    public MarketbagView _bagView;
    /// <summary>
    /// Selected entry, or null when nothing is selected.
    /// </summary>
    public MarketItemInfo info { get { return _currentInfo; } }
    private const float ScorllHeight = 455;

    private GridScroller _gridScroll;

    private int RecycleId = RecyclePoolControl.GetApplyId("MarketListView");

    /// <summary>
    /// One wrapper per physical row transform, rebound to different entries as the list scrolls.
    /// </summary>
    private Dictionary<Transform, MarketItemView> _showItemDic = new Dictionary<Transform, MarketItemView>();

    protected override void InitView()
    {
        base.InitView();

        _priceTxt = GetComponent<Text>("price");
        _priceTxt.text = "0";
        _itemGo = GetGameObject("currentItem");
        _grid = GetComponent<GridLayoutGroup>("scroll/grid");
        _itemGo.gameObject.SetActive(false);
        InitGridScroller();
        EventManager.Regist(EventEnum.OnMarketItemRefresh, RefreshItems);
        EventManager.Regist(EventEnum.OnNeedItemChange, OnNeedItemChange);
    }

    public void SetType(int subType, int type)
    {
        _subType = subType;
        _type = type;
        hasSelect = false;
        _model.ReqListenMarketType(subType);
        _model.ReqMarketInfo(subType);
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
            _currentItem = null;
        }

        if (_currentInfo != null)
        {
            _currentInfo = null;

        }

        UpdateView();
    }

    private List<MarketItemInfo> _realInfoList;

    MarketItemInfo _currentInfo;

    bool needSetPos = false;

    bool hasSelect = false;

    /// <summary>
    /// Stops scroll motion, resets the scroller's count to _realInfoList's length, then requests
    /// that the selected entry be scrolled into view.
    /// </summary>
    private void UpdateView()
    {
        _gridScroll.StopScrollMove();
        var itemIdList = MarketModel.MarketItemIdMap[_subType];

        var worldLevel = ModelManager.Get<WorldLevelModel>().WorldLevel;

        _realInfoList = new List<MarketItemInfo>();


        _gridScroll.UpdateItemCount(_realInfoList.Count, false, false);

        for (int i = 0; i < _realInfoList.Count; i++)
        {
            var itemInfo = _realInfoList[i];
        }

        needSetPos = true;
        UpdateSelectedPos();
    }

    private void SetItemInfo(MarketItemView item, MarketItemInfo info)
    {
        item.isActive = true;
        item.SetInfo(info);
        item.callback = OnItemClickHandler;
    }

    /// <summary>
    /// Runs once per request and only with a selection. With cell height 100 and spacing 10, index
    /// 5 gives 5 × 110 + 100 − 455 = 195, which puts the entry's bottom edge at the bottom of the
    /// 455-high view; entries within the first screen give negative values, clamped to 0.
    /// </summary>
    void UpdateSelectedPos()
    {
        if (!needSetPos || _currentInfo == null)
        {
            return;
        }
        needSetPos = false;
        var index = _realInfoList.IndexOf(_currentInfo);
        var cellY = _grid.cellSize.y;
        var spaceY = _grid.spacing.y;
        var y = index * (cellY + spaceY) + cellY - ScorllHeight;
        if (y < 0)
        {
            y = 0;
        }
        var rect = _grid.GetComponent<RectTransform>();
        UIUtil.SetY(rect, y);
        // Tells the scroller the grid moved so visible rows are rebound.
        _gridScroll.OnScrollValueChanged();
    }

    private void RefreshItems(object obj)
    {
        if (null != _gridScroll)
            _gridScroll.RefreshCurrent();
    }

    public void HideSelectItem()
    {
        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
            _currentItem = null;
            _currentInfo = null;
        }
    }

    void OnNeedItemChange(object obj)
    {
        foreach (var item in _showItemDic)
        {
            if (item.Value != null)
                _showItemDic[item.Key].RefreshNeeState();
        }

    }

    void OnItemClickHandler(BaseTransactionSellItem item)
    {
        MarketItemView t_item = item as MarketItemView;
        // Clicking the row that already holds the selected entry is ignored; otherwise the old row
        // is deselected before the new one is marked.
        if (_currentItem == t_item && _currentInfo == t_item.marketItemInfo)
        {
            return;
        }

        if (_currentItem != null)
        {
            _currentItem.isSelect = false;
        }

        _currentItem = t_item;
        _currentItem.isSelect = true;
        _currentInfo = t_item.marketItemInfo;
        UpdatePriceText();
        if (_bagView != null)
        {
            _bagView.HideSelectGo();
        }
    }

    void UpdatePriceText()
    {
        _priceTxt.text = _currentInfo.price.ToString();
        // Red when the price exceeds owned gold, white otherwise.
        _priceTxt.color = (_currentInfo.price <= BagModel.NumOwn(MoneyType.GOLD)) ? GlobalDefine.COLOR_WHITE : GlobalDefine.COLOR_RED;
    }

    public override void OnDispose()
    {
        base.OnDispose();
        EventManager.UnRegist(EventEnum.OnMarketItemRefresh, RefreshItems);
        EventManager.UnRegist(EventEnum.OnNeedItemChange, OnNeedItemChange);
    }
    /// <summary>
    /// Rows are recycled, so when something is selected each bind clears isSelect and sets it again
    /// only if this row now holds the selected entry, moving _currentItem to it.
    /// </summary>
    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            var item = new MarketItemView();
            item.gameObject = trans.gameObject;
            _showItemDic.Add(trans, item);
        }
        SetItemInfo(_showItemDic[trans], _realInfoList[index]);

         if (_currentInfo != null) {
            _showItemDic[trans].isSelect = false;
            if (_currentInfo == _showItemDic[trans].marketItemInfo)
            {
                _showItemDic[trans].isSelect = true;
                _currentItem = _showItemDic[trans];
            }
        }

    }

    private void InitGridScroller()
    {
        _gridScroll = GetGameObject("scroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Vertical;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = GetGameObject("scroll/grid").GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange, 0);
    }
}
