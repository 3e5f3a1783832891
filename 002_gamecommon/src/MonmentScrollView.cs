/*
 * A recycling vertical list for a ScrollRect. Only items near the viewport exist, covering data
 * indices head to last-1, and items scrolled away are cached for reuse. callBack fills an item for
 * a data index; items sit at negative Y from the grid top, and the grid's anchored Y is the scroll
 * distance. SetData or SetDataReverse fill the first screen, and OnScrollValueChange adds and
 * removes items at both ends. Repose relays items and shifts the grid so changes at the top do not
 * jump the view.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class MonmentScrollView<T>: BaseSubView where T:BaseMomentItem
{
    /// <summary>
    /// How far, in grid units, the content must be pulled past either end before a drag-out is
    /// reported.
    /// </summary>
    private const float OFFSET = 60f;
    public ScrollRect _scroll;
    private RectTransform _scrollRt;
    public RectTransform _gridRt;
    //克隆对象
    public Action<int, T> callBack;
    public GameObject itemGo;

    /// <summary>
    /// Live items in top-to-bottom order. The add and remove helpers keep them matched to data
    /// indices head to last-1, so outside code should leave the list unchanged.
    /// </summary>
    public List<T> _itemList = new List<T>();
    /// <summary>
    /// Pool of inactive items; GetItem takes from its front before creating new ones.
    /// </summary>
    private List<T> _cacheList = new List<T>();

    //最大克隆个数
    private int maxCount;
    //对象头指针（最上方的为第一个）
    private int head;
    //对象尾指针（最下方的为第一个）
    private int last;
    //克隆对象总高度
    private float totalHeight;

    /// <summary>
    /// Viewport height, cached at init and whenever SetPosXAndHeight resizes the view; every fill
    /// and scroll test uses it.
    /// </summary>
    private float _scrollHeight;
    /// <summary>
    /// Pointer data of the drag in progress, or null when there is none; RestartDrag needs it.
    /// </summary>
    private PointerEventData _pointData;
    private UIDragEventListener _dragListener;

    //拖出回调
    public Action<bool> BeginDragOutCallback;
    public Action<bool> EndDragOutCallback;
    public Action<PointerEventData> beginDragCallback;
    public Action<PointerEventData> endDragCallback;

    private bool isDrag;

    public int headIndex { 
        get{ 
   
            return head; 
        } 
    }
    public int lastIndex
    {
        get { return last; }
    }

    public float gridHeight
    {
        get { return totalHeight; }
    }

    protected override void InitView()
    {
        base.InitEvent();
        _scroll = GetComponent<ScrollRect>("");
        _scrollRt = _scroll.gameObject.GetComponent<RectTransform>();
        _scrollHeight = _scrollRt.rect.height;
        // The item container must be a child named grid.
        _gridRt = GetGameObject("grid").GetComponent<RectTransform>();
        _dragListener = UIDragEventListener.Get(_scroll.gameObject);
        _dragListener._onBeginDrag = OnBeginDrag;
        _dragListener._onDragOut = OnDragOut;
    }

    public RectTransform ContentRectTransform
    {
        get { return _gridRt; }
    }

    private void OnBeginDrag(GameObject go)
    {
        // isDrag gates CheckDragOutState, so drag-out callbacks fire only during a drag.
        isDrag = true;
        _pointData = _dragListener._pointEventData;
        if (beginDragCallback != null)
        {
            beginDragCallback(_pointData);
        }
    }

    private void OnDragOut(GameObject go)
    {
        isDrag = false;
        if (endDragCallback != null)
        {
            endDragCallback(_dragListener._pointEventData);
        }
        _pointData = null;
    }

    public void RestartDrag()
    {
        if (_pointData != null)
        {
            // Hands the same pointer back to the ScrollRect as a new drag start, so the ScrollRect
            // takes the grid's current, shifted position as its origin. Without this, the next
            // drag frame would move the grid back by the Repose shift.
            _scroll.OnBeginDrag(_pointData);
        }
    }

    public void SetData(int count)
    {
        // Existing items are kept, and filling continues from last.
        maxCount = count;
        InitScroll();
    }

    public void SetPosXAndHeight(float posx, float height)
    {
        // The posx argument is applied as the Y position.
        UIUtil.SetY(_scrollRt, posx);
        UIUtil.SetHeight(_scrollRt, height);
        _scrollHeight = _scrollRt.rect.height;
        //同时设置grid滚动条高度
        UIUtil.SetHeight(_gridRt, height);
    }

    //设置列表初始位置
    public void SetGridPosY(float posY)
    {
        UIUtil.SetY(_gridRt, posY);

        //这行代码是为了防止设置列表位置后，列表无法拖动
        _scroll.velocity = Vector2.zero;
        _scroll.StopMovement();
    }

    //清除所有对象
    public void Clear()
    {
        //移除所有Item
        int count = _itemList.Count;
        // Always removes index 0, so each pass takes the current first item until the list is
        // empty. moveOut is false here and true when scrolling removes an item.
        for(int i = 0; i < count; i++)
        {
            AddCache(0, false);
        }
        totalHeight = 0;
        _scroll.onValueChanged.RemoveListener(OnScrollValueChange);
        _scroll.StopMovement();
        if (_gridRt != null)
        {
            UIUtil.SetY(_gridRt, 0);
        }
        // Resetting both indices makes the next fill start at data index 0.
        head = 0;
        last = 0;
    }

    public List<T> ItemList
    {
        get { return _itemList; }
    }

    public void Refresh(bool updateItem)
    {
        totalHeight = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (updateItem && callBack != null)
            {
                // callBack gets data index head+i. Heights are read after filling, so a changed
                // item height is picked up by the layout.
                callBack(head + i, _itemList[i]);
            } 
            UIUtil.SetY(_itemList[i].rectTransfrom, -totalHeight);
            totalHeight += _itemList[i].GetHeight();
        }
        UIUtil.SetHeight(_gridRt, totalHeight);
    }

    public void RefreshAndAdjustPos(bool updateItem, int index)
    {
        totalHeight = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            // Only the item showing data index index is refilled. An index outside head to last-1
            // refills nothing, but the list is still relaid out.
            if (index == head + i)
            {
                if (updateItem && callBack != null)
                {
                    callBack(head + i, _itemList[i]);
                } 
            }
            
            UIUtil.SetY(_itemList[i].rectTransfrom, -totalHeight);
            totalHeight += _itemList[i].GetHeight();
        }
        UIUtil.SetHeight(_gridRt, totalHeight);

        //这行代码是为了防止设置列表位置后，列表无法拖动
        _scroll.velocity = Vector2.zero;
    }

    //停止当前的滑动
    public void StopScrollMove()
    {
        if (null != _scroll)
        {
            _scroll.StopMovement();
        }
    }

    public void Refresh(int count, bool updateItem)
    {
        // With an unchanged count only the layout is redone.
        if (count == maxCount)
        {
            Refresh(updateItem);
            return;
        }
        maxCount = count;
        //移除所有Item
        int size = _itemList.Count;
        for(int i = 0; i < size; i++)
        {
            AddCache(0, false);
        }
        totalHeight = 0;

        //还原滚动条
        UIUtil.SetHeight(_gridRt, _scrollHeight);

        // Keeps the current first data index while it is still valid, so the refill restarts at
        // the same item. If the count shrank below it, the refill starts at 0.
        if (head >= maxCount)
        {
            last = head = 0;
        }
        else
        {
            last = head;    
        }
        InitScroll();
    }

    private void InitScroll()
    {
        // Removing first keeps exactly one subscription when this runs more than once.
        _scroll.onValueChanged.RemoveListener(OnScrollValueChange);
        _scroll.onValueChanged.AddListener(OnScrollValueChange);

        int count = 0;
        for (int i = 0; i < maxCount; i++)
        {
            // Trace with a 500-high viewport and 200-high items: items go in at heights 0, 200 and
            // 400, then two more at 600 and 800. The sixth pass returns, leaving 5 items, two of
            // them below the screen.
            if (totalHeight >= _scrollHeight)
            {
                count++;
                //加载两次保证上下图片显示内存不被卸载
                if (count > 2)
                {
                    return;
                }
            }
            //滚轮的时候动态加载
            AddLast();
        }
    }

    //拖动的时候顶部或底部会出现空白
    //假设放到最顶部后会出现空白，或者放到最后会出现空白，那么强行自动拖动到最下面
    //解决办法：重新设置
    private float _tempHeight;
    //缓存的位置，防止滑动过程中部滚动
    private float _lastGridPosY;
    private void OnScrollValueChange(Vector2 normalPos)
    {
        if (_itemList.Count == 0)
        {
            return;
        }
        // This value grows as the content scrolls toward its end.
        float posY = _gridRt.anchoredPosition.y;

        //防止因为拖动造成的bug问题
        if ((int)posY == (int)_lastGridPosY)
        {
            return;
        }

        // True means scrolling toward later items.
        bool add = posY - _lastGridPosY > 0;
        bool isRepose = false;
        _tempHeight = 0;
        if (add)
        {
            //如果第一个元素拖出视野 就remove掉
            if (_itemList.Count > 1 && GetItemBottomPosY(0) >= 0 && GetItemBottomPosY(0) < posY)
            {
                isRepose = RemoveFirst();    
            }
            if (_itemList.Count > 0)
            {
                T lastItem = _itemList[_itemList.Count - 1];
                // The last item's top is above the viewport bottom, so one more item is appended;
                // at most one per change event.
                if (-lastItem.rectTransfrom.anchoredPosition.y < posY + _scrollHeight)
                {
                    AddLast();
                }
            }
        }
        else
        {
            if (_itemList.Count > 1)
            {
                T lastItem = _itemList[_itemList.Count - 1];
                // The last item's top lies below the viewport bottom, so it is recycled.
                if (-lastItem.rectTransfrom.anchoredPosition.y >  posY + _scrollHeight)
                {
                    RemoveLast();

                }
            }
            // While the first item's bottom is still below the viewport top, the previous data
            // item is prepended. This keeps a spare row above the view.
            if (GetItemBottomPosY(0) >= 0 && GetItemBottomPosY(0) > posY)
            {
                isRepose = AddFirst();
            }
        }
        // Only changes at the top alter item positions, so only those need a relayout and grid
        // shift.
        if (isRepose)
        {
            Repose();
        }
        CheckDragOutState();
        // Read after Repose, which may have shifted the grid, so the next event compares against
        // the shifted position.
        _lastGridPosY = _gridRt.anchoredPosition.y;
    }

    /// <summary>
    /// 0 means no state, 1 means pulled past the top and 2 means pulled past the bottom. Each begin
    /// callback is matched by an end callback with the same flag.
    /// </summary>
    private int dragoutState = 0;
    //上拉  0-无状态 1-上状态（进入） 2-下状态（进入）
    private void CheckDragOutState()
    {
        //如果没有拖动就不执行
        if (!isDrag)
        {
            return;
        }
        if (_itemList.Count <= 0)
        {
            dragoutState = 0;
            return;
        }
        float posy = _gridRt.anchoredPosition.y;
        // With OFFSET 60, the begin callback fires when grid Y drops below -60 and the end
        // callback when it is back at -60 or above.
        if (posy < -OFFSET && dragoutState == 0)
        {
            dragoutState = 1;
            if (BeginDragOutCallback != null)
            {
                BeginDragOutCallback(true);
            }
        }
        if (dragoutState == 1 && posy >= -OFFSET)
        {
            dragoutState = 0;
            if (EndDragOutCallback != null)
            {
                EndDragOutCallback(true);
            }
        }

        float f = 0;
        if (totalHeight > _scrollHeight)
        {
            // With content 1000 high and a 500 viewport, the grid must pass 560. Content shorter
            // than the viewport only needs to pass 60.
            f = (totalHeight - _scrollHeight + OFFSET);
        }
        else
        {
            f = OFFSET;
        }
        if (posy > f && dragoutState == 0)
        {
            dragoutState = 2;
            if (BeginDragOutCallback != null)
            {
                BeginDragOutCallback(false);
            }
        }
        if (dragoutState == 2 && posy <= f)
        {
            dragoutState = 0;
            if (EndDragOutCallback != null)
            {
                EndDragOutCallback(false);
            }
        }
    }

    private float GetItemBottomPosY(int index)
    {
        if (_itemList.Count <= index)
        {
            // Returning -1 makes the callers' ">= 0" checks fail when there is no such item.
            return -1;
        }
        var item = _itemList[index];
        // Distance from the grid top to the item's bottom edge.
        return -item.rectTransfrom.anchoredPosition.y + item.GetHeight();
    }

    private bool AddFirst()
    {
        // Already at data index 0, so there is nothing above to add.
        if (head <= 0)
        {
            return false;
        }
        head--;
        var item = GetItem();
        if (callBack != null)
        {
            callBack(head, item);
        }
        item.gameObject.name = head.ToString();
        // Placed directly above the current first item; Repose then relays everything from 0.
        UIUtil.SetY(item.rectTransfrom, _itemList[0].rectTransfrom.anchoredPosition.y + item.GetHeight());
        _itemList.Insert(0, item);
        // Repose shifts the grid by this amount so the view stays on the same content.
        _tempHeight += item.GetHeight();
        return true;
    }

    private void AddLast()
    {
        // Stops at the end of the data.
        if (last >= maxCount)
        {            
            return;
        }

        T pre = null;
        if (_itemList.Count == 0)
            pre = null;
        else
            pre = _itemList[_itemList.Count - 1];

        var item = GetItem();
        if (callBack != null)
        {
            callBack(last, item);
        }
        item.gameObject.name = last.ToString();
        _itemList.Add(item);
        totalHeight += item.GetHeight();
        // The grid grows with every append so the ScrollRect can reach the new item.
        UIUtil.SetHeight(_gridRt, totalHeight);
        
        if (pre == null)
        {
            UIUtil.SetY(item.rectTransfrom, 0);
        }
        else
        {
            // Each item sits directly under the previous one.
            UIUtil.SetY(item.rectTransfrom, pre.rectTransfrom.anchoredPosition.y - pre.GetHeight());
        }
        last++; 
    }
  

    private bool RemoveFirst()
    {
        if (_itemList.Count <= 0)
        {
            return false;
        }
        // A negative amount makes Repose move the grid up by the removed height.
        _tempHeight -= _itemList[0].GetHeight();
        AddCache(0, true);     
        if (head < 0)
        {
            head = 0;
        }
        head++;
        return true;
    }

    private void RemoveLast()
    {
        if (_itemList.Count <= 0)
        {
            return;
        }        
        
        var item = AddCache(_itemList.Count - 1, true);
        last--;
        totalHeight -= item.GetHeight(); 
    }

    private T GetItem()
    {
        T item;
        if (_cacheList.Count > 0)
        {
            item = _cacheList[0];
            _cacheList.RemoveAt(0);
        }
        else
        {
            // T needs a public parameterless constructor; its object is a clone of itemGo placed
            // under the grid.
            item = Activator.CreateInstance<T>();
            GameObject go = UGUITools.AddChild(_gridRt.gameObject, itemGo);
            item.gameObject = go;
        }
        item.isActive = true;
        return item;
    }

    private T AddCache(int index, bool moveOut)
    {
        T item = _itemList[index];
        // Passes the caller's moveOut flag: true from scroll removals, false from Clear and
        // Refresh.
        item.Reset(moveOut);
        _itemList.Remove(item);
        _cacheList.Add(item);
        item.isActive = false;
        return item;
    }

    private void Repose()
    {
        totalHeight = 0;
        for (int i = 0; i < _itemList.Count; i++)
        {
            UIUtil.SetY(_itemList[i].rectTransfrom, -totalHeight);
            totalHeight += _itemList[i].GetHeight();
        }
        UIUtil.SetHeight(_gridRt, totalHeight);
        var pos = _gridRt.anchoredPosition;
        // Example: prepending an item of height 150 gives _tempHeight 150. Every item moves 150
        // down and the grid moves 150 further, so the same content stays in the viewport.
        pos.y = pos.y + _tempHeight;
        _gridRt.anchoredPosition = pos;
        // A real shift restarts the current drag from the new position; see RestartDrag.
        if (_tempHeight < - 0.001 || _tempHeight > 0.0001)
            RestartDrag();
    }

    //反向排列的列表
    /// <summary>
    /// 反向排列列表,头指针放到底部（头部不会remove掉）
    /// </summary>
    /// <param name="count"></param>
    public void SetDataReverse(int count)
    {
        // Clear removes the scroll listener, which is added back only after the first screen is
        // built, so building triggers no scroll handling.
        Clear();
        maxCount = count;
        //先设置头指针到底部
        last = head = maxCount;
        //初始化液晶好位置
        int overflowRows = 0;
        for (int j = 0; j < maxCount; j++)
        {
            if (totalHeight >= _scrollHeight)
            {
                // Stops after one item beyond the screen, one fewer than InitScroll adds.
                overflowRows++;
                //加载两次保证上下图片显示内存不被卸载
                if (overflowRows > 1)
                {
                    break;
                }
            }
            AddHeadReverse();
        }
        if (totalHeight < _scrollHeight)
        {
            // Content shorter than the viewport is relaid top-down from 0 without refilling.
            Refresh(false);
        }
        else
        {
            // With a 500 viewport and 200-high items, four items total 800 and offset is 300. The
            // grid scrolls 300 and the items end at -600, -400, -200 and 0, so the last data item
            // sits at the viewport bottom.
            float offset = totalHeight - _scrollHeight;
            UIUtil.SetHeight(_gridRt, totalHeight);
            UIUtil.SetY(_gridRt, offset);
            for (int i = 0; i < _itemList.Count; i++)
            {
                UIUtil.SetY(_itemList[i].rectTransfrom, _itemList[i].rectTransfrom.anchoredPosition.y - offset);
            }
        }
        _scroll.onValueChanged.AddListener(OnScrollValueChange);
    }

    private void AddHeadReverse()
    {
        if (head <= 0)
        {
            return;
        }
        head--;
        var item = GetItem();
        if (callBack != null)
        {
            callBack(head, item);
        }
        item.gameObject.name = head.ToString();
        totalHeight += item.GetHeight();
        // Items stack upward from the viewport bottom: with a 500 viewport and 200-high items, the
        // Y values come out -300, -100, 100 and 300.
        UIUtil.SetY(item.rectTransfrom, -_scrollHeight + totalHeight);
        _itemList.Insert(0, item);
    }
}
