/*
 * Wraps a ScrollRect and a GridScroller into a list view whose cells are driven by a data list.
 * The constructor finds the "scrollGrid" content and the "item" template under the root, adds the
 * scrolling and masking components, and registers OnScrollChange with the GridScroller. SetDatas
 * stores the list and passes its count to the scroller. Whenever the scroller invokes that
 * callback with a cell transform and index, OnScrollChange builds or reuses the wrapper for that
 * transform and feeds it the data at that index. Callbacks are copied onto a wrapper only when it
 * is built, so set them before cells are first shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

//UIScrollView 滚动控件
//1  水平方向， 垂直方向 启用
//4 可配置显示间距

public class UIScrollView
{
    //root
    private GameObject _root;
    private UIHelper m_uiHelper;
    private ScrollRect _scrollRect;
    private Mask _scrollMask;
    private Image _scrollMaskImg;
    private int _scrollDirType;
    private int _scrollOrderType;
    private GameObject _scrollGridGo;
    private RectTransform _scrollGridRectTransform;
    private GridLayoutGroup _scrollGridLayoutGroup;
    private GameObject _itemTemplate;
    private RectTransform _itemTemplateRectTransform;
    private int _scrollWidth;
    private int _scrollHeight;
    private GridScroller _gridScroller;
    private Type _scrollItemType;
    private List<object> _allDataList;
    /// <summary>
    /// Wrappers keyed by cell transform, so a transform the scroller reports again for another
    /// index keeps its wrapper. The dictionary grows by one entry per distinct transform and is
    /// emptied only by Dispose.
    /// </summary>
    private Dictionary<Transform, UIScrollItem> _showItemDic;
    private Action<object> _itemClickCallBack;
    private Action<Transform, int> _scrollChangeCallBack;

    private Action<int, GameObject> _luaUpdateDataFunc;
    private Action<int, GameObject> _luaItemClickCallBack;
    int _fixNum = 1;

    public UIScrollView(GameObject root, GameObject item, string itemClassName = "UIScrollItem", int scrollWidth = 100, int scrollHeight = 100)
    {

        _root = root;
        m_uiHelper = new UIHelper();
        _allDataList = new List<object>();
        _showItemDic = new Dictionary<Transform, UIScrollItem>();
        _scrollWidth = scrollWidth;
        _scrollHeight = scrollHeight;
        // Type.GetType resolves an unqualified name only in the calling assembly and the core
        // library; when it returns null, the first Activator.CreateInstance in OnScrollChange
        // throws. The type needs a constructor taking a GameObject and must derive from
        // UIScrollItem for the cast there.
        _scrollItemType = Type.GetType(itemClassName);
        _scrollGridGo = m_uiHelper.Search(_root, "scrollGrid");
        _scrollGridLayoutGroup = UGUITools.AddMissingComponent<GridLayoutGroup>(_scrollGridGo);
        _scrollGridRectTransform = m_uiHelper.Search<RectTransform>(_root, "scrollGrid");
        _itemTemplate = m_uiHelper.Search(_root, "item");
        _itemTemplateRectTransform = m_uiHelper.Search<RectTransform>(_itemTemplate);
        // The template itself is hidden; it is handed to the GridScroller as _itemPrefab, and its
        // sizeDelta sets the grid cell size.
        m_uiHelper.SetActive(_itemTemplate, false);
        _scrollRect = UGUITools.AddMissingComponent<ScrollRect>(_root);
        _scrollMask = UGUITools.AddMissingComponent<Mask>(_root);
        _scrollMaskImg = UGUITools.AddMissingComponent<Image>(_root);
        // The Image added to the root is the mask's graphic; with showMaskGraphic false, children
        // are clipped without the image being drawn.
        _scrollMask.showMaskGraphic = false;

        //ScrollRect
        _scrollRect.content = _scrollGridRectTransform;
        // Horizontal by default, matching the GridScroller MoveType set below; SetDir changes both
        // together.
        _scrollRect.horizontal = true;
        _scrollRect.vertical = false;

        _scrollGridLayoutGroup.padding = new RectOffset(0, 0, 0, 0);
        _scrollGridLayoutGroup.spacing = Vector2.zero;
        _scrollGridLayoutGroup.startCorner = GridLayoutGroup.Corner.UpperLeft;
        _scrollGridLayoutGroup.startAxis = GridLayoutGroup.Axis.Horizontal;
        _scrollGridLayoutGroup.childAlignment = TextAnchor.UpperLeft;
        _scrollGridLayoutGroup.constraint = GridLayoutGroup.Constraint.Flexible;
        _scrollGridLayoutGroup.cellSize = _itemTemplateRectTransform.sizeDelta;

        _gridScroller = UGUITools.AddMissingComponent<GridScroller>(_root);
        _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        _gridScroller._itemPrefab = _itemTemplate;
        _gridScroller._grid = _scrollGridRectTransform;
        _gridScroller.Init(OnScrollChange, 0, default(Vector2));
    }

    public void SetDir(UIScrollViewScrollType dir)
    {
        _scrollDirType = (int)dir;
        if(dir == (int)UIScrollViewScrollType.Horizontal)
        {
            _gridScroller.MoveType = UIPageViewScrollType.Horizontal;
        }
        else
        {
            _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        }
        _scrollRect.horizontal = dir == UIScrollViewScrollType.Horizontal;
        _scrollRect.vertical = dir == UIScrollViewScrollType.Vertical;
        
    }

    public void SetMaginRect(int leftMagin, int rightMagin, int upMagin, int bottomMagin)
    {
        _scrollGridLayoutGroup.padding = new RectOffset(leftMagin, rightMagin, upMagin, bottomMagin);
    }

    public void SetSpacing(int hori, int vert)
    {
        _scrollGridLayoutGroup.spacing = new Vector2(hori, vert);
        // Called after the layout group's spacing is replaced, so the scroller is reset against
        // the new values.
        _gridScroller.ResetSpacing();
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // On the first sighting of a transform, a wrapper is built by reflection and gets the
        // current callbacks. Later calls for the same transform skip this, so callbacks set
        // afterwards never reach that wrapper.
        if (!_showItemDic.ContainsKey(trans))
        {
            var obj = Activator.CreateInstance(_scrollItemType, new object[] { trans.gameObject });
            // Lua-backed wrappers also get the Lua data function, and the Lua click function when
            // one is set.
            if(obj is UIScrollItemForLua)
            {
                var temp = obj as UIScrollItemForLua;
                temp.SetUpdateDataFunc(_luaUpdateDataFunc);
                if(_luaItemClickCallBack != null){
                    temp.luaClickCallBack = _luaItemClickCallBack;
                }
            }
            var scrollItem = obj as UIScrollItem;
            if (_itemClickCallBack != null)
                scrollItem.clickCallBack = _itemClickCallBack;
            _showItemDic.Add(trans, scrollItem);
        }
        // index must be below _allDataList.Count or the lookup on the next line throws; SetDatas
        // gives the scroller the list's count.
        _showItemDic[trans].SetIndex(index);
        SetItemData(_showItemDic[trans], _allDataList[index]);
        if (_scrollChangeCallBack != null)
            _scrollChangeCallBack(trans, index);
    }

    public void SetItemClickCallBack(Action<object> clickcb)
    {
        _itemClickCallBack = clickcb;
    }

    public void SetScrollChangeCallBack(Action<Transform, int> callback)
    {
        _scrollChangeCallBack = callback;
    }

    public void SetItemData(UIScrollItem item, object data)
    {
        item.SetData(data);
    }

    public void SetDatas(List<object> datas, bool savePos = false, bool fourceRefresh = false)
    {
        // The caller's list is stored by reference, not copied, so later changes to it appear the
        // next time a cell is refreshed.
        _allDataList = datas;
        _gridScroller.UpdateItemCount(_allDataList.Count, savePos, fourceRefresh);
    }

    public Dictionary<Transform, UIScrollItem> GetShowItemDic()
    {
        return _showItemDic;
    }

    /// <summary>
    /// The first active shown cell of type T that match accepts, or null. Hidden cells still hold
    /// their old data, so they are skipped.
    /// </summary>
    public T FindShownItem<T>(Func<T, bool> match) where T : UIScrollItem
    {
        foreach (KeyValuePair<Transform, UIScrollItem> item in _showItemDic)
        {
            T cell = item.Value as T;
            if (cell != null && item.Key.gameObject.activeSelf && match(cell))
            {
                return cell;
            }
        }
        return null;
    }

    public virtual void SetSelectFirst()
    {
        // Scrolls index 0 to the start, then picks the active cell with the greatest local y,
        // which is the top-most row. Cells at or below y -1000 are never picked, and among equal y
        // values the first one enumerated wins. Its click callback receives the wrapper itself,
        // not its data.
        FocusIndexToTop(0);
        float minY = -1000f;
        UIScrollItem toSelect = null;
        foreach (KeyValuePair<Transform, UIScrollItem> item in _showItemDic)
        {
            if (item.Key.localPosition.y > minY)
            {
                if (item.Key.gameObject.activeSelf)
                {
                    minY = item.Key.localPosition.y;
                    toSelect = _showItemDic[item.Key];
                }
            }
        }
        if (toSelect != null && toSelect.clickCallBack != null)
        {
            toSelect.clickCallBack(toSelect);
        }
    }

    public void FocusIndexToTop(int index)
    {
        if (_gridScroller != null)
        {
            _gridScroller.DisplayItemFromStartIdx(index);
        }
        
    }

    public void Dispose()
    {
        // Disposes every wrapper and empties the cache, so cells reported afterwards get new
        // wrappers. Only the Lua update function is dropped; the other callbacks stay set.
        var temItem = _showItemDic.GetEnumerator();
        while (temItem.MoveNext())
        {
            temItem.Current.Value.Dispose();
        }
        _showItemDic.Clear();
        _luaUpdateDataFunc = null;
    }

    public void SetLuaUpdateDataFunc(Action<int, GameObject> luaUpdateFunc)
    {
        _luaUpdateDataFunc = luaUpdateFunc;
    }
    
    public void SetLuaItemClickFunc(Action<int, GameObject> luaItemClickFunc)
    {
        _luaItemClickCallBack = luaItemClickFunc;
    }
}
