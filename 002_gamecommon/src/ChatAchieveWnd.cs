/*
 * Shows achievements as horizontal pages of 3×3 cells through a GridScroller that recycles item
 * objects, with a paging row like the base class has. Refresh sizes the scroller to whole pages,
 * which pads the last page with empty cells, and then resets the tags and jumps to page 0.
 * OnScroll fills each recycled cell. OnDragOut decides the page from where the grid stopped, and
 * SetPage updates the tag and tweens the grid to that page.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ChatAchieveWnd : BaseExtentionWnd
{
    private List<int> _achievements = new List<int>();
    /// <summary>
    /// Keyed by the recycled cell's Transform, so each cell object gets one view, and that view is
    /// refilled as the scroller moves the cell to new indexes.
    /// </summary>
    private Dictionary<Transform, ChatAchieveItemView> _items = new Dictionary<Transform, ChatAchieveItemView>();

    public const int NUM_ROW = 3;
    public const int NUM_COL = 3;
    public const int PAGE_SIZE = 9;

    private GridScroller _scroller;
    private GridLayoutGroup _grid;
    private float _pageWidth;

    /// <summary>
    /// Replaces base.InitView instead of extending it. It also adds and configures the
    /// GridScroller, and it hides the tag template so only its clones are visible.
    /// </summary>
    public override void InitView (GameObject go)
    {
        _go = go;
        _scrollRectGo = UGUITools.Find(_go, "scrollrect");
        _scrollRect = _scrollRectGo.GetComponent<ScrollRect>();
        UIDragEventListener.Get(_scrollRectGo)._onBeginDrag = OnBeginDrag;
        UIDragEventListener.Get(_scrollRectGo)._onDragOut = OnDragOut;

        _scroller = _scrollRectGo.AddComponent<GridScroller>();
        _scroller.MoveType = UIPageViewScrollType.Horizontal;
        _scroller._grid = UGUITools.GetComponent<RectTransform>(go, "scrollrect/grid");
        _scroller._itemPrefab = UGUITools.Find(go, "scrollrect/itemTemplate");
        _scroller.Init(OnScroll, 0, Vector2.zero);

        _gridContentGo = UGUITools.Find(_go, "scrollrect/grid");
        _grid = _gridContentGo.GetComponent<GridLayoutGroup>();
        _gridRectTransform = _gridContentGo.GetComponent<RectTransform>();
        // The page width covers three cells and three gaps: cell width 100 with spacing 10 gives
        // 330.
        _pageWidth = _grid.cellSize.x * NUM_COL + _grid.spacing.x * NUM_COL;
        _pageGridGo = UGUITools.Find(_go, "tag");
        _pageTagGo = UGUITools.Find(_go, "tag/quan");
        _pageTagGo.SetActive(false);
        _oriGridLocalPos = _gridContentGo.transform.localPosition;
        _oriGridAncoredPos = _gridRectTransform.anchoredPosition;

        this.Refresh();
    }

    public override void UpdateView ()
    {
        base.UpdateView ();
        Refresh();
    }

    private void Refresh()
    {
        // Example: 10 achievements give 2 pages and 18 scroller items, and the last 8 of those
        // items get AchieveID 0. With no achievements, _totalPage is 0.
        _totalPage = Mathf.CeilToInt((float)_achievements.Count / PAGE_SIZE);
        _scroller.Clear();
        _scroller.Reset();
        _scroller.UpdateItemCount(PAGE_SIZE * _totalPage, true, false);
        this.CreatePageTag(_totalPage);
        this.SetPage(0);
    }

    protected override void CreatePageTag(int count) {
        // Adds only the tags that are missing, so repeated Refresh calls reuse the earlier ones;
        // tags beyond count are kept.
        for (int i = _blendColor.Count; i < count; i ++) {
            GameObject tagGo = UGUITools.AddChild(_pageGridGo, _pageTagGo);
            UIBlendColor blend = tagGo.AddComponent<UIBlendColor>();
            blend.blendMode = UIBlendColor.BLEND_MODE.Override;
            blend.color = Color.white;
            _blendColor.Add(blend);
        }
        if (_blendColor.Count > 0 && null != _blendColor[0]) {
            _blendColor[0].color = Color.gray;
            _curPageBlend = _blendColor[0];
        }
    }

    /// <summary>
    /// Swaps row and column inside each page of 9 and keeps the page. Example: index 10 is page 1,
    /// local position 1, row 0 and column 1, so it shows achievement 9 + 3 + 0 = 12.
    /// </summary>
    private void OnScroll(Transform trans, int index) {
        int page = index / PAGE_SIZE;
        index = index % PAGE_SIZE;
        int row = index / NUM_COL;
        int col = index % NUM_COL;
        index = page * PAGE_SIZE + col * NUM_COL + row;
        ChatAchieveItemView item = null;
        if (!_items.TryGetValue(trans, out item)) {
            _items[trans] = item = new ChatAchieveItemView(trans.gameObject);
            item.onClick = OnClickItem;
        }
        item._go.name = index.ToString();
        // Indexes past the end of the achievement list, including the padding on the last page,
        // get 0.
        item.AchieveID = (index < 0 || index >= _achievements.Count) ? 0 : _achievements[index];
    }

    private void OnClickItem(ChatAchieveItemView item) {
        
    }

    protected override void OnDragOut(GameObject go) {
        Vector3 gridLocalPos = _grid.transform.localPosition;
        // Rounds the grid's offset to the nearest page. With a page width of 330, x = -500 gives
        // 1.52, which rounds to page 2.
        int page = Mathf.RoundToInt(-gridLocalPos.x / _pageWidth);
        // A short drag steps one page only when the grid stopped near the current page: 20 units
        // or more to the right goes back a page, and 20 or more to the left goes forward.
        if (page == _curPage) {
            float dx = gridLocalPos.x - _startDragX;
            if (dx >= 20) {
                --page;
            } else if(dx <= -20) {
                ++page;                
            }
        }
        // The order of these two clamps matters when there are no pages: the first sets page to -1
        // and the second lifts it to 0.
        if (page >= _totalPage) page = _totalPage - 1;
        if (page < 0) page = 0;
        if (page != _curPage) {
            this.SetPage(page);
        } else {
            // The page is unchanged, so the grid tweens back from wherever it is now.
            Vector3 tmp = new Vector3();
            Vector2 v = _gridRectTransform.anchoredPosition;
            tmp.x = v.x;
            tmp.y = v.y;
            this.UpdateGridPosition(tmp);
        }
    }

    private void SetPage(int index) {
        _curPage = index;
        this.SetCurPageTag(index);
        Vector3 tmp = new Vector3();
        Vector2 v = _gridRectTransform.anchoredPosition;
        tmp.x = v.x;
        tmp.y = v.y;
        this.UpdateGridPosition(tmp);
    }

    protected override void UpdateGridPosition(Vector3 from) {
        from.y = from.z = 0;
        TweenUIPosition tp = UGUITools.AddMissingComponent<TweenUIPosition>(_gridContentGo);
        tp.from = from;
        // The target x is measured from 0, not from the recorded original position, and y and z
        // are zeroed. Page 2 with a width of 330 goes to -660.
        tp.to = new Vector3(-_curPage * _pageWidth,  from.y, from.z);
        tp.duration = 0.2f;
        tp.ResetToBeginning();
        tp.SetFinishedCallback(delegate() {
            _scrollRect.StopMovement();
        });
        tp.enabled = true;
    }
}

/// <summary>
/// Wraps one recycled achievement cell. Its click is forwarded through onClick, and AchieveID only
/// stores the value.
/// </summary>
public class ChatAchieveItemView
{
    public GameObject _go;
    private Text _txtName;

    public Action<ChatAchieveItemView> onClick;

    public ChatAchieveItemView(GameObject go)
    {
        _go = go;
        UIButton.Get(_go)._onClick = OnClick;
        _txtName = UGUITools.GetComponent<Text>(_go, "_txtName");
    }

    public void SetActive(bool value) {
        if (null != _go) _go.SetActive(value);
    }

    private void OnClick(GameObject go) 
    {
        if (null != onClick) 
        {
            onClick(this);
        }
    }

    private int _achieveID;
    public int AchieveID 
    {
        get 
        {
            return _achieveID;
        }

        set 
        {
            _achieveID = value;
        }
    }
}
