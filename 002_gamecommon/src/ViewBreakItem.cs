/*
 * Shows the breakable items from BatchBreakProxy as horizontally swiped pages with a dot per page.
 * Only three ViewBreakPage views exist, for the previous, current and next page, each with
 * PAGE_SIZE cells built through CreateCell. They are refilled from the proxy whenever the current
 * page changes. The grid's width and x position are then reset so the current page is in view, and
 * a drag past a small threshold moves one page. While shown, the view listens to the proxy's
 * onupdate and redraws a changed item in place when its page is loaded.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

public class ViewBreakPage : UIViewBase
{
    GridLayoutGroup _grid;
    List<BreakItemCell> _allCells = new List<BreakItemCell>();

    /// <summary>
    /// OnInit calls this PAGE_SIZE times to build the cells, so it has to be set before the page
    /// initialises.
    /// </summary>
    public Func<GameObject, BreakItemCell> cellCreateFunc;

    public ViewBreakPage()
        : base(true)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();
        _grid = this.Find<GridLayoutGroup>("cells");
        for (var i = 0; i < BatchBreakProxy.PAGE_SIZE; i++)
        {
            var cell = cellCreateFunc(_grid.gameObject);

            cell.SetInfo(null);
            _allCells.Add(cell);
        }

    }

    protected override void OnShow()
    {
        _grid.gameObject.SetActive(true);
    }

    protected override void OnHide()
    {

        // Hiding a page empties all of its cells.
        ClearItems();
        _grid.gameObject.SetActive(false);
    }

    public void ClearItems()
    {
        for (var i = 0; i < _allCells.Count; i++)
        {
            _allCells[i].SetInfo(null);
        }
    }

    /// <summary>
    /// index is the slot within this page, 0 to PAGE_SIZE-1; a null item empties the cell.
    /// </summary>
    public void SetItem(int index, BreakItemInfo breakitem)
    {
        var cell = _allCells[index];
        cell.IsVisible = true;
        cell.SetInfo(breakitem);
    }

    public void RemoveItem(int index)
    {
        if (index >= 0 && index < _allCells.Count)
        {
            _allCells[index].SetInfo(null);
        }
    }

}

public class ViewBreakItem : UIViewBase
{
    /// <summary>
    /// _numActivePages counts the visible page views, 1 to 3, and sizes the grid in UpdatePos.
    /// </summary>
    int _numPages = 0;
    int _curPage = 0;
    int _numActivePages;
    ScrollRect _scroll;
    GridLayoutGroup _grid;

    GridLayoutGroup _dianGrid;

    GameObject _pagePrefab;
    GameObject _cellPrefab;
    GameObject _dianPrefab;

    RectTransform _gridRt;

    public Action<BreakItemCell> onClick;
    public Action<BreakItemCell> onClickReduce;

    List<GameObject> _dianGos = new List<GameObject>();

    List<ViewBreakPage> _pages = new List<ViewBreakPage>();

    public ViewBreakItem()
        : base(true)
    {

    }

    protected override void OnInit()
    {
        base.OnInit();

        _scroll = this.Find<ScrollRect>("scroll");
        _grid = this.Find<GridLayoutGroup>("scroll/pageGrid");
        _dianGrid = this.Find<GridLayoutGroup>("dianGrid");
        _pagePrefab = Find("scroll/pagePrefab");
        _cellPrefab = Find("scroll/itemPrefab");
        _cellPrefab.SetActive(false);
        _dianPrefab = Find("dianPrefab");
        _gridRt = _grid.transform as RectTransform;

        // Three page views serve every page: view 0 holds the previous page, view 1 the current
        // one and view 2 the next.
        for (var i = 0; i < 3; i++)
        {
            var view = new ViewBreakPage();
            view.IsVisible = false;
            view.cellCreateFunc = CreateCell;
            view.CachedGo = UGUITools.AddChild(_grid.gameObject, _pagePrefab);
            _pages.Add(view);
        }

        UIDragEventListener.Get(_scroll.gameObject)._onBeginDrag = OnScrollBeginDrag;
        UIDragEventListener.Get(_scroll.gameObject)._onDragOut = OnSrollDragOut;
    }

    protected override void OnShow()
    {

        // Removing before adding keeps a single subscription if OnShow runs again without OnHide.
        BatchBreakProxy.Instance.onupdate -= OnUpdateItem;
        BatchBreakProxy.Instance.onupdate += OnUpdateItem;
        // The page count is read once per show and is not re-read while the view stays shown.
        _numPages = BatchBreakProxy.Instance.numPages;
        _grid.gameObject.SetActive(true);

        UpdateView(0);
    }

    protected override void OnHide()
    {
        BatchBreakProxy.Instance.onupdate -= OnUpdateItem;
    }


    /// <summary>
    /// With 3 pages and page 2, view 0 shows page 1, view 1 shows page 2 and view 2 is hidden,
    /// giving two active views. View 1 is always shown, even with zero pages.
    /// </summary>
    void UpdateView(int page)
    {
        _numActivePages = 0;
        _curPage = page;

        var view = _pages[0];
        if (_curPage > 0)
        {
            _numActivePages++;
            view.IsVisible = true;
            UpdatePage(view, _curPage - 1);
        }
        else
        {
            view.IsVisible = false;
        }

        view = _pages[1];
        if (!view.IsVisible)
        {
            view.IsVisible = true;
        }
        _numActivePages++;
        UpdatePage(view, _curPage);

        view = _pages[2];
        if (_curPage + 1 < _numPages)
        {
            _numActivePages++;
            view.IsVisible = true;
            UpdatePage(view, _curPage + 1);
        }
        else
        {
            view.IsVisible = false;
        }

        UpdatePos();

        // Dots are created on demand and reused; the current page's dot swaps its normal image for
        // the highlight, and any extra dots are hidden.
        var i = 0;
        for (; i < _numPages; i++)
        {
            GameObject go = null;
            if (i < _dianGos.Count)
            {
                go = _dianGos[i];
            }
            else
            {
                go = UGUITools.AddChild(_dianGrid.gameObject, _dianPrefab);
                _dianGos.Add(go);
            }

            go.SetActive(true);
            go.GetComponent<Image>().enabled = (i != _curPage);
            UGUITools.GetComponent<Image>(go, "highlight").enabled = (i == _curPage);
        }

        for (; i < _dianGos.Count; i++)
        {
            _dianGos[i].SetActive(false);
        }
    }

    void UpdatePos()
    {
        RectTransform rtf = _grid.transform as RectTransform;

        // Width fits the active views: with cell width 600, spacing 20 and 3 active, it is 3*600 +
        // 2*20 = 1840.
        UIUtil.SetWidth(rtf, _numActivePages * _grid.cellSize.x + Math.Max(0, _numActivePages - 1) * _grid.spacing.x);

        Vector2 pos = _gridRt.anchoredPosition;
        // When a previous page is loaded, the grid shifts left by one cell plus spacing so the
        // current page sits in view.
        pos.x = _pages[0].IsVisible ? _grid.cellSize.x + _grid.spacing.x : 0;
        pos.x = pos.x * -1;

        UIUtil.SetX(_gridRt, pos.x);
    }


    void UpdatePage(ViewBreakPage pageView, int page)
    {
        pageView.ClearItems();

        // Page 2 covers display indexes 24 to 35; past the end, Get returns null and the slot is
        // emptied.
        var start = page * BatchBreakProxy.PAGE_SIZE;

        for (int i = start, end = start + BatchBreakProxy.PAGE_SIZE; i < end; i++)
        {
            var item = BatchBreakProxy.Instance.Get(i);
            pageView.SetItem(i - start, item == null ? null : item);
        }

    }

    void OnUpdateItem(int num, BreakItemInfo breakitem)
    {
        // Index 30 lies on page 2, slot 6: with _curPage 2 it goes to view 1, and with _curPage 3
        // to view 0. Pages more than one away are not loaded, so the update is dropped.
        var page = breakitem.index / BatchBreakProxy.PAGE_SIZE;
        if (Math.Abs(page - _curPage) > 1)
        {
            return;
        }

        _pages[1 + page - _curPage].SetItem(breakitem.index - page * BatchBreakProxy.PAGE_SIZE, breakitem);
    }

    void OnClick(BreakItemCell c)
    {
        if (null != onClick)
        {
            onClick(c);
        }
    }

    void OnClickReduce(BreakItemCell c)
    {
        if (onClickReduce != null)
        {
            onClickReduce(c);
        }
    }



    BreakItemCell CreateCell(GameObject parent)
    {
        var cell = new BreakItemCell();
        cell.onClick = OnClick;
        cell.onClickReduce = OnClickReduce;
        var go = UGUITools.AddChild(parent, _cellPrefab);
        cell.IsVisible = true;
        cell.CachedGo = go;
        return cell;
    }

    /// <summary>
    /// Grid x at drag start, compared with its x when the drag ends.
    /// </summary>
    float _startDargX;
    void OnScrollBeginDrag(GameObject go)
    {
        _startDargX = _gridRt.anchoredPosition.x;
    }

    void OnSrollDragOut(GameObject go)
    {
        Vector2 pos = _gridRt.anchoredPosition;

        var off = pos.x - _startDargX;
        var deltaX = Mathf.Abs(off);
        // A move under a sixteenth of a page width snaps back without changing page.
        if (deltaX < _grid.cellSize.x / 16f)
        {
            UpdatePos();
            return;
        }

        var page = -1;
        // A leftward drag (negative offset) goes to the next page and a rightward one to the
        // previous; at either end it snaps back.
        if (off < 0)
        {
            if (_curPage < _numPages - 1)
                page = _curPage + 1;
        }
        else
        {
            if (_curPage > 0)
                page = _curPage - 1;
        }

        if (page >= 0 && page != _curPage)
        {
            UpdateView(page);
        }
        else
        {
            UpdatePos();
        }
    }



}
