/*
 * Presents the player's sellable bag items as five horizontal pages of 16 cells, with page toggles
 * and drag snapping. UpdateItemRoomData fills _dataList with non-bound items in room 1 whose
 * template ids are in MarketModel.MarketItemMap. A horizontal GridScroller with 80 slots binds
 * them through OnScrollChange, and a single selection border is reparented onto the clicked cell.
 * SetPage turns the page toggle on, tweens the grid and drops the selection. OnShow resets to page
 * 0 and reloads, room 1 bag updates reload, OnHide clears new-item flags, and a cell click clears
 * MarketListView's selection.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class MarketbagView : BaseMarketView
{
    /// <summary>
    /// One toggle per page; a toggle's index in this list is the page number passed to SetPage.
    /// </summary>
    private List<NormalToggleView> _toggleList = new List<NormalToggleView>(5);
    private GameObject _selectGo;
    private ScrollRect _scroll;
    private int _page;
    /// <summary>
    /// Grid x at drag start, compared with the release position in OnDragOut to choose the snap
    /// direction.
    /// </summary>
    private float _startDragX;
    private NormalToggleView _currentPage;

    private List<ItemInfo> _dataList = new List<ItemInfo>();
    public MarketListView _marketListView;

    private float _pageWidth;
    GridLayoutGroup _grid;

    private GridScroller _gridScroll;

    private GameObject _itemGo;
    private GameObject _gridGo;

    private Dictionary<Transform, ItemCell> _showItemDic = new Dictionary<Transform, ItemCell>();
    protected override void InitView()
    {
        base.InitView();
        _selectGo = GetGameObject("scroll/selectBorder");
        _scroll = GetComponent<ScrollRect>("scroll");
        _scroll.inertia = false;
        _grid = GetComponent<GridLayoutGroup>("scroll/cells");
        for (int i = 0; i < 5; i++)
        {
            var item = new NormalToggleView(OnToggleClickHandler, GetGameObject("pageBtns/page" + i));
            _toggleList.Add(item);
        }

        _itemGo = GetGameObject("scroll/cells/item");
        _itemGo.SetActive(false);
        _gridGo = GetGameObject("scroll/cells");
        InitGridScroll();
        


        // Width of one page: four cell widths plus four spacings.
        _pageWidth = _grid.cellSize.x * 4 + _grid.spacing.x * 4;
        // 80 slots = 5 pages × 16 cells, one page per toggle.
        _gridScroll.UpdateItemCount(80, false, false);
    }
    private void InitGridScroll()
    {
        _gridScroll = GetGameObject("scroll").AddMissingComponent<GridScroller>();
        _gridScroll.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroll._itemPrefab = _itemGo;
        _gridScroll._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroll.Init(OnScrollChange, 0);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        int page = index / 16;
        index %= 16;
        int line = index % 4;
        int col = index / 4;
        index = page * 16 + line * 4 + col;
        ItemCell cell;
        if (!_showItemDic.ContainsKey(trans))
        {
            cell = new ItemCell();
            _showItemDic.Add(trans, cell);
        }

        ItemInfo info;
        // Slots past the data end bind a null item and hide the new-item tip.
        if (index >= _dataList.Count)
            info = null;
        else
            info = _dataList[index];

        var citem = _showItemDic[trans];

        citem.go = trans.gameObject;
        citem.SetSlot(info, index, 1);
        if (info != null) UGUITools.Find(citem.go, "tip").SetActive(ModelManager.Get<BagModel>().IsNewItem(info.slot));
        else UGUITools.Find(citem.go, "tip").SetActive(false);
        citem._onClick = OnCellClickback;

        // Cells whose computed index is 300 or more are hidden.
        if (index >= 300)
        {
            citem.go.SetActive(false);
        }
        else
        {
            citem.go.SetActive(true);
        }

        if (null == _selectGo)
            return;
        // Re-applies the border when the remembered slot reappears on a recycled cell.
        if (citem.slot == _curSlot)
        {
            OnCellClickback(citem);
        }
    }

    protected override void InitEvent()
    {
        base.InitEvent();
        EventManager.Regist(EventEnum.bagUpdate, OnRoomUpdate);
    }

    /// <summary>
    /// Ignores the active page; otherwise switches the old toggle off and moves to the clicked
    /// toggle's index.
    /// </summary>
    private void OnToggleClickHandler(NormalToggleView item)
    {
        if (_currentPage == item)
        {
            return;
        }

        if (_currentPage != null)
        {
            _currentPage.IsOn = false;
        }
        _currentPage = item;

        SetPage(_toggleList.IndexOf(_currentPage));
    }

    private ItemCell _curCell;
    /// <summary>
    /// With the border present, a non-ItemCell clears the remembered slot and hides the border. An
    /// ItemCell moves the border under itself at offset (4, -5.5) and clears its item's new flag.
    /// The tip is shown in both cases.
    /// </summary>
    void OnCellClickback(CellBase c)
    {
        if (null != _selectGo)
        {
            _curCell = c as ItemCell;

            if (_curCell != null)
            {
                _curSlot = _curCell.slot;
                _selectGo.SetActive(true);

                _selectGo.transform.SetParent(c.go.transform);
                _selectGo.transform.position = c.go.transform.position;
                var rect = _selectGo.transform as RectTransform;

                var pos = rect.anchoredPosition;
                pos.x = 4;
                pos.y = -5.5F;
                rect.anchoredPosition = pos;

                if (_curCell.Info != null && ModelManager.Get<BagModel>().IsNewItem(_curCell.Info.slot))
                {
                    UGUITools.Find(_curCell.go, "tip").SetActive(false);
                    ModelManager.Get<BagModel>().RemoveNewFlag(_curCell.Info.slot);
                }
            }
            else
            {
                _curSlot = -1;
                _selectGo.SetActive(false);
            }
        }

        ShowTips(c);

        if (_marketListView != null)
        {
            _marketListView.HideSelectItem();
        }
    }

    public void HideSelectGo()
    {
        if (null != _selectGo)
        {
            _selectGo.SetActive(false);
        }
    }

    /// <summary>
    /// An empty cell closes the item tip and checks whether the slot can be opened; a filled cell
    /// opens the tip with gain-way and present menus.
    /// </summary>
    void ShowTips(CellBase c)
    {
        var item = c as ItemCell;
        if (item == null)
        {
            return;
        }

        if (item.Info == null)
        {
            ViewManager.Get<WndItemTip>().IsVisible = false;
            ItemCellUtil.CheckCellOpen(item);
        }
        else
        {
            ViewManager.Get<WndItemTip>().Show(item.Info, OnMenu, -280, 186f, TipCloseOptions.Out | TipCloseOptions.ClickItem, ItemMenuType.GainWay | ItemMenuType.Present);
        }
    }

    private int _curSlot = -1;

    /// <summary>
    /// The scroller is reset and page 0 selected before the data reload, so UpdateItemRoomData can
    /// still jump to a recently bought item's page.
    /// </summary>
    private void ResetView()
    {
        if (_currentPage != null)
        {
            _currentPage.IsOn = false;
        }

        _currentPage = _toggleList[0];

        if (_curCell != null)
        {
            _curCell = null;

        }

        _curSlot = -1;


        _gridScroll.Reset();

        SetPage(0);
        UpdateItemRoomData();
    }


    /// <summary>
    /// Choosing Present hides the whole transaction window; other menu entries need nothing here.
    /// </summary>
    void OnMenu(ItemMenu m)
    {
        var type = m.MenuType;
        switch (type)
        {
            case ItemMenuType.Present:
                ViewManager.Get<WndTransaction>().IsVisible = false;
                break;
            default:
                break;
        }
    }


    /// <summary>
    /// Out-of-range pages are ignored. The old toggle is switched off before UpdateView turns the
    /// new one on and tweens the grid.
    /// </summary>
    void SetPage(int v)
    {
        if (v < 0 || v >= _toggleList.Count)
        {
            return;
        }

        if (_toggleList[_page].IsOn)
            _toggleList[_page].IsOn = false;
        _page = v;

        UpdateView();
        if (null != _selectGo)
        {
            _selectGo.SetActive(false);
            _curCell = null;
            _curSlot = -1;
        }
    }

    void UpdateItemRoomData()
    {


        ItemRoom room = ModelManager.Get<BagModel>().GetRoom(1);
        List<ItemInfo> salesList = new List<ItemInfo>();
        room.Foreach((index, itemInfo) =>
        {
            if (itemInfo != null && !itemInfo.isBind && MarketModel.MarketItemMap.ContainsKey(itemInfo.templateId))
            {
                salesList.Add(itemInfo);
            }
        });
        _dataList = salesList;
        // After a purchase, searches from the end for a new copy of the last bought template and
        // jumps to its page; a match at position 37 selects page 2.
        if (MarketModel.lastBuyId != 0) {
            for (int i = _dataList.Count - 1; i > 0; i--)
            {
                if (_dataList[i].templateId == MarketModel.lastBuyId && ModelManager.Get<BagModel>().IsNewItem(_dataList[i].slot))
                {
                    var page = i / 16;
                    SetPage(page);
                    break;
                }
            }
        }
        _gridScroll.RefreshCurrent();
    }

    private void UpdateView()
    {
        if (!_toggleList[_page].IsOn)
        {
            _toggleList[_page].IsOn = true;
            _currentPage = _toggleList[_page];
        }
        UpdateGridPos();
    }

    public override void OnDispose()
    {
        // bagUpdate is registered in InitEvent and unregistered here.
        EventManager.UnRegist(EventEnum.bagUpdate, OnRoomUpdate);
        base.OnDispose();
    }

    void OnRoomUpdate(object obj)
    {
        BagEvent e = (BagEvent)obj;
        // Only room 1 is watched, because the listed items come from it.
        if (e.roomType == 1)
        {
            UpdateItemRoomData();
            UpdateView();
        }
    }



    /// <summary>
    /// Page n tweens the grid to x = −n × page width over 0.2 seconds.
    /// </summary>
    void UpdateGridPos()
    {
        var rect = _grid.transform as RectTransform;
        var pos = rect.anchoredPosition;
        pos.x = _page * _pageWidth;
        pos.x = -pos.x;
        TweenUIPosition.Begin(_grid.gameObject, 0.2F, pos);
    }

    public override void OnShow()
    {
        base.OnShow();
        ResetView();
    }

    public override void OnHide()
    {
        base.OnHide();
        // Clears the new flag on every listed item, so their tips are not shown again on the next
        // visit.
        BagModel m = ModelManager.Get<BagModel>();
        if (_dataList != null)
            for (int i = 0; i < _dataList.Count; i++)
            {
                if (m.IsNewItem(_dataList[i].slot))
                {
                    m.RemoveNewFlag(_dataList[i].slot);
                }
            }
    }

    void OnBeginDrag(GameObject go)
    {
        _startDragX = _grid.transform.localPosition.x;
    }

    /// <summary>
    /// On release, a position within one eighth of a page of a boundary snaps to the nearest page;
    /// otherwise the drag direction decides. With page width 400: x = −430 leaves remainder 30 &lt;
    /// 50, so page 1; x = −600 after starting at −400 moves left, giving 1 + 1 = 2. The result is
    /// clamped to the toggle range.
    /// </summary>
    void OnDragOut(GameObject go)
    {
        if (null != _selectGo)
        {
            _selectGo.SetActive(false);

        }
        

        var pos = _grid.transform.localPosition;
        var index = 0;
        var remainder = -pos.x % _pageWidth;
        if (remainder < _pageWidth / 8 || remainder > (_pageWidth / 8 * 7))
        {
            index = Mathf.RoundToInt(-pos.x / _pageWidth);
        }
        else
        {
            var addValue = pos.x - _startDragX > 0 ? 0 : 1;
            index = (int)(-pos.x / _pageWidth);
            index += addValue;
        }

        if (index >= _toggleList.Count)
        {
            index = _toggleList.Count - 1;
        }

        if (index < 0)
        {
            index = 0;
        }

        if (index >= 0)
        {
            SetPage(index);
        }
        else
        {
            UpdateGridPos();
        }
    }
}
