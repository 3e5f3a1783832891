using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Recycling grid for a ScrollRect: only the rows in view get an object, cloned from _itemPrefab
/// under _grid and reused as the list scrolls. Each time an object is bound to a data index the
/// owner's OnNewItemBecomeVisible fills it. Cell size, spacing, padding and a fixed column (or
/// row) count come from the GridLayoutGroup on _grid, else from the prefab's size.
/// </summary>
public class GridScroller : MonoBehaviour
{
    /// <summary>
    /// Same parameter list as Action&lt;Transform, int&gt;: the object and its data index.
    /// </summary>
    public delegate void OnNewItemBecomeVisible(Transform item, int index);

    public GameObject _itemPrefab;
    public RectTransform _grid;

    private UIPageViewScrollType _moveType = UIPageViewScrollType.Vertical;
    private OnNewItemBecomeVisible _onItemVisible;
    private ScrollRect _scrollRect;
    private RectTransform _viewRect;
    private GridLayoutGroup _layout;

    private Vector2 _cellSize = new Vector2(100f, 100f);
    private Vector2 _spacing = Vector2.zero;
    private Vector2 _extraSpacing = Vector2.zero;
    private RectOffset _padding;
    private int _itemCount = 0;
    private bool _inited = false;

    // Objects made so far, and which of them shows which data index.
    private readonly List<Transform> _pool = new List<Transform>();
    private readonly Dictionary<int, Transform> _shown = new Dictionary<int, Transform>();

    public UIPageViewScrollType MoveType
    {
        get { return _moveType; }
        set { _moveType = value; }
    }

    /// <summary>
    /// Call after _itemPrefab and _grid are set. offset is added to the layout's spacing.
    /// </summary>
    public void Init(OnNewItemBecomeVisible onItemVisible, int itemCount = 0, Vector2 offset = default(Vector2))
    {
        _onItemVisible = onItemVisible;
        _extraSpacing = offset;

        _scrollRect = GetComponent<ScrollRect>();
        if (_scrollRect != null)
        {
            if (_grid == null)
            {
                _grid = _scrollRect.content;
            }
            else if (_scrollRect.content == null)
            {
                _scrollRect.content = _grid;
            }
            _viewRect = _scrollRect.viewport != null ? _scrollRect.viewport : transform as RectTransform;
            if (!_inited)
            {
                _scrollRect.onValueChanged.AddListener(OnScrollValueChanged);
            }
        }
        else
        {
            _viewRect = transform as RectTransform;
        }

        if (_itemPrefab != null)
        {
            _itemPrefab.SetActive(false);
        }

        ResetSpacing();
        _inited = true;
        _itemCount = Mathf.Max(0, itemCount);
        Refresh(true);
    }

    /// <summary>
    /// Reads cell size, spacing and padding again (after the layout changed). The layout group
    /// itself is switched off: this component places the cells.
    /// </summary>
    public void ResetSpacing()
    {
        _layout = _grid != null ? _grid.GetComponent<GridLayoutGroup>() : null;
        if (_layout != null)
        {
            _cellSize = _layout.cellSize;
            _spacing = _layout.spacing;
            _padding = _layout.padding;
            _layout.enabled = false;
        }
        else if (_itemPrefab != null)
        {
            RectTransform rt = _itemPrefab.GetComponent<RectTransform>();
            if (rt != null)
            {
                _cellSize = rt.sizeDelta;
            }
            _spacing = Vector2.zero;
        }
        _spacing += _extraSpacing;
        if (_padding == null)
        {
            _padding = new RectOffset(0, 0, 0, 0);
        }
        if (_inited)
        {
            Refresh(true);
        }
    }

    /// <summary>
    /// Sets the number of data items and binds the cells in view again. resetPosition scrolls
    /// back to the start; otherwise the position is kept (clamped to the new length).
    /// </summary>
    public void UpdateItemCount(int count, bool resetPosition)
    {
        UpdateItemCount(count, resetPosition, false, true);
    }

    /// <summary>
    /// autoSnap scrolls back to the start unless addLock holds the current position (as when more
    /// pages are appended); isDragable false stops the list from being dragged.
    /// </summary>
    public void UpdateItemCount(int count, bool autoSnap = false, bool addLock = false, bool isDragable = true)
    {
        _itemCount = Mathf.Max(0, count);
        if (_scrollRect != null)
        {
            _scrollRect.horizontal = isDragable && _moveType == UIPageViewScrollType.Horizontal;
            _scrollRect.vertical = isDragable && _moveType == UIPageViewScrollType.Vertical;
        }
        UpdateContentSize();
        if (autoSnap && !addLock)
        {
            SetScrollOffset(0f);
        }
        else
        {
            SetScrollOffset(GetScrollOffset());
        }
        Refresh(true);
    }

    /// <summary>
    /// Fills every cell in view again from the data.
    /// </summary>
    public void RefreshCurrent()
    {
        Refresh(true);
    }

    /// <summary>
    /// Back to the start of the list.
    /// </summary>
    public void Reset()
    {
        StopScrollMove();
        SetScrollOffset(0f);
        Refresh(true);
    }

    /// <summary>
    /// Destroys every cell object and empties the list.
    /// </summary>
    public void Clear()
    {
        for (int i = 0; i < _pool.Count; i++)
        {
            if (_pool[i] != null)
            {
                Destroy(_pool[i].gameObject);
            }
        }
        _pool.Clear();
        _shown.Clear();
        _itemCount = 0;
        UpdateContentSize();
    }

    /// <summary>
    /// Scrolls so that the row (or column) of index is the first in view, as far as the list
    /// length allows.
    /// </summary>
    public void DisplayItemFromStartIdx(int index)
    {
        StopScrollMove();
        UpdateContentSize();
        int line = Mathf.Max(0, index) / LineCapacity();
        SetScrollOffset(line * LineStep());
        Refresh(true);
    }

    public void StopScrollMove()
    {
        if (_scrollRect != null)
        {
            _scrollRect.StopMovement();
        }
    }

    /// <summary>
    /// ScrollRect's value listener: binds the cells that came into view.
    /// </summary>
    public void OnScrollValueChanged(Vector2 normalizedPosition = default(Vector2))
    {
        Refresh(false);
    }

    #region layout

    private float CellLength()
    {
        return _moveType == UIPageViewScrollType.Vertical ? _cellSize.y : _cellSize.x;
    }

    private float LineStep()
    {
        return _moveType == UIPageViewScrollType.Vertical ? _cellSize.y + _spacing.y : _cellSize.x + _spacing.x;
    }

    private Vector2 ViewSize()
    {
        if (_viewRect == null)
        {
            return _cellSize;
        }
        Vector2 size = _viewRect.rect.size;
        if (size.x <= 0f || size.y <= 0f)
        {
            size = _viewRect.sizeDelta;
        }
        return size;
    }

    /// <summary>
    /// Cells on one row (vertical) or one column (horizontal).
    /// </summary>
    private int LineCapacity()
    {
        if (_layout != null && _layout.constraintCount > 0)
        {
            if (_moveType == UIPageViewScrollType.Vertical && _layout.constraint == GridLayoutGroup.Constraint.FixedColumnCount)
            {
                return _layout.constraintCount;
            }
            if (_moveType == UIPageViewScrollType.Horizontal && _layout.constraint == GridLayoutGroup.Constraint.FixedRowCount)
            {
                return _layout.constraintCount;
            }
        }
        Vector2 view = ViewSize();
        float across, cell, gap;
        if (_moveType == UIPageViewScrollType.Vertical)
        {
            across = view.x - _padding.left - _padding.right;
            cell = _cellSize.x;
            gap = _spacing.x;
        }
        else
        {
            across = view.y - _padding.top - _padding.bottom;
            cell = _cellSize.y;
            gap = _spacing.y;
        }
        if (cell + gap <= 0f)
        {
            return 1;
        }
        return Mathf.Max(1, Mathf.FloorToInt((across + gap) / (cell + gap)));
    }

    private int LineCount()
    {
        int capacity = LineCapacity();
        return (_itemCount + capacity - 1) / capacity;
    }

    private float ContentLength()
    {
        int lines = LineCount();
        float length = lines > 0 ? lines * LineStep() - (LineStep() - CellLength()) : 0f;
        if (_moveType == UIPageViewScrollType.Vertical)
        {
            return length + _padding.top + _padding.bottom;
        }
        return length + _padding.left + _padding.right;
    }

    private float ViewLength()
    {
        Vector2 view = ViewSize();
        return _moveType == UIPageViewScrollType.Vertical ? view.y : view.x;
    }

    private void UpdateContentSize()
    {
        if (_grid == null)
        {
            return;
        }
        Vector2 size = _grid.sizeDelta;
        if (_moveType == UIPageViewScrollType.Vertical)
        {
            size.y = ContentLength();
        }
        else
        {
            size.x = ContentLength();
        }
        _grid.sizeDelta = size;
    }

    /// <summary>
    /// How far the content is scrolled from its start: up for a vertical list, left for a
    /// horizontal one.
    /// </summary>
    private float GetScrollOffset()
    {
        if (_grid == null)
        {
            return 0f;
        }
        return _moveType == UIPageViewScrollType.Vertical ? _grid.anchoredPosition.y : -_grid.anchoredPosition.x;
    }

    private void SetScrollOffset(float offset)
    {
        if (_grid == null)
        {
            return;
        }
        float max = Mathf.Max(0f, ContentLength() - ViewLength());
        offset = Mathf.Clamp(offset, 0f, max);
        Vector2 pos = _grid.anchoredPosition;
        if (_moveType == UIPageViewScrollType.Vertical)
        {
            pos.y = offset;
        }
        else
        {
            pos.x = -offset;
        }
        _grid.anchoredPosition = pos;
    }

    private Vector2 CellPosition(int index)
    {
        int capacity = LineCapacity();
        int line = index / capacity;
        int slot = index % capacity;
        float x, y;
        if (_moveType == UIPageViewScrollType.Vertical)
        {
            x = _padding.left + slot * (_cellSize.x + _spacing.x);
            y = _padding.top + line * (_cellSize.y + _spacing.y);
        }
        else
        {
            x = _padding.left + line * (_cellSize.x + _spacing.x);
            y = _padding.top + slot * (_cellSize.y + _spacing.y);
        }
        return new Vector2(x, -y);
    }

    #endregion

    /// <summary>
    /// Binds the data indices in view to cell objects. Objects that already show their index are
    /// filled again only when rebind is set.
    /// </summary>
    private void Refresh(bool rebind)
    {
        if (!_inited || _grid == null || _itemPrefab == null)
        {
            return;
        }

        int capacity = LineCapacity();
        float step = LineStep();
        float offset = GetScrollOffset() - (_moveType == UIPageViewScrollType.Vertical ? _padding.top : _padding.left);
        int firstLine = step > 0f ? Mathf.Max(0, Mathf.FloorToInt(offset / step)) : 0;
        int lines = step > 0f ? Mathf.CeilToInt(ViewLength() / step) + 1 : LineCount();
        int first = firstLine * capacity;
        int last = Mathf.Min(_itemCount, (firstLine + lines) * capacity);

        // Objects whose index left the view are free for reuse.
        List<Transform> free = new List<Transform>();
        List<int> gone = new List<int>();
        foreach (KeyValuePair<int, Transform> kv in _shown)
        {
            if (kv.Key < first || kv.Key >= last)
            {
                gone.Add(kv.Key);
                free.Add(kv.Value);
            }
        }
        for (int i = 0; i < gone.Count; i++)
        {
            _shown.Remove(gone[i]);
        }
        for (int i = 0; i < _pool.Count; i++)
        {
            if (!_shown.ContainsValue(_pool[i]) && !free.Contains(_pool[i]))
            {
                free.Add(_pool[i]);
            }
        }

        for (int index = first; index < last; index++)
        {
            Transform item;
            bool fresh = false;
            if (!_shown.TryGetValue(index, out item))
            {
                if (free.Count > 0)
                {
                    item = free[free.Count - 1];
                    free.RemoveAt(free.Count - 1);
                }
                else
                {
                    item = UGUITools.AddChild(_grid.gameObject, _itemPrefab).transform;
                    _pool.Add(item);
                }
                _shown[index] = item;
                fresh = true;
            }

            RectTransform rt = item as RectTransform;
            if (rt != null)
            {
                rt.anchorMin = new Vector2(0f, 1f);
                rt.anchorMax = new Vector2(0f, 1f);
                Vector2 pos = CellPosition(index);
                rt.anchoredPosition = new Vector2(pos.x + _cellSize.x * rt.pivot.x, pos.y - _cellSize.y * (1f - rt.pivot.y));
            }
            if (!item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(true);
            }
            if ((fresh || rebind) && _onItemVisible != null)
            {
                _onItemVisible(item, index);
            }
        }

        for (int i = 0; i < free.Count; i++)
        {
            free[i].gameObject.SetActive(false);
        }
    }
}
