/*
 * Lays out one instantiated copy of the "item" template per data entry in a GridLayoutGroup, with
 * no recycling, and sizes the content so the ScrollRect can scroll over it. The constructor finds
 * the grid and the template, hides the template and configures the layout. SetDir and SetSpacing
 * work out how many cells fit across the fixed side. SetDatas grows the pool, hides surplus
 * copies, fills the rest and resizes the content. Copies are never destroyed here, so the pool
 * matches the longest list set so far.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


//简易ScrollView, 预先已知完成数据准备
public class UISimpleScrollView : MonoBehaviour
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
    private Vector2 _itemSize;
    private int _scrollWidth;
    private int _scrollHeight;

    private Type _scrollItemType;
    private List<object> _allDataList;
    private List<UIScrollItem> _showItemList;
    private Action<object> _itemClickCallBack;
    /// <summary>
    /// Cells per column when horizontal, or per row when vertical; stays 1 until UpdateProp runs
    /// from SetDir or SetSpacing.
    /// </summary>
    int _factor = 1;
    

    public UISimpleScrollView(GameObject root, GameObject item, string itemClassName = "UIScrollItem", int scrollWidth = 100, int scrollHeight = 100)
    {

        _root = root;
        m_uiHelper = new UIHelper();
        _allDataList = new List<object>();
        _showItemList = new List<UIScrollItem>();
        _scrollWidth = scrollWidth;
        _scrollHeight = scrollHeight;
        _scrollItemType = Type.GetType(itemClassName);
        _scrollGridGo = m_uiHelper.Search(_root, "scrollGrid");
        _scrollGridLayoutGroup = UGUITools.AddMissingComponent<GridLayoutGroup>(_scrollGridGo);
        _scrollGridRectTransform = m_uiHelper.Search<RectTransform>(_root, "scrollGrid");
        _itemTemplate = m_uiHelper.Search(_root, "item");
        _itemSize = m_uiHelper.Search<RectTransform>(_root, "item").sizeDelta;
        m_uiHelper.SetActive(_itemTemplate, false);
        _scrollRect = UGUITools.AddMissingComponent<ScrollRect>(_root);
        _scrollMask = UGUITools.AddMissingComponent<Mask>(_root);
        _scrollMaskImg = UGUITools.AddMissingComponent<Image>(_root);
        _scrollMask.showMaskGraphic = false;

        //ScrollRect
        _scrollRect.content = _scrollGridRectTransform;
        _scrollRect.horizontal = true;
        _scrollRect.vertical = false;

        _scrollGridLayoutGroup.padding = new RectOffset(0, 0, 0, 0);
        _scrollGridLayoutGroup.spacing = Vector2.zero;
        _scrollGridLayoutGroup.startCorner = GridLayoutGroup.Corner.UpperLeft;
        _scrollGridLayoutGroup.startAxis = GridLayoutGroup.Axis.Horizontal;
        _scrollGridLayoutGroup.childAlignment = TextAnchor.UpperLeft;
        _scrollGridLayoutGroup.constraint = GridLayoutGroup.Constraint.Flexible;
        _scrollGridLayoutGroup.cellSize = _itemSize;

    }

    public void SetDir(UIScrollViewScrollType dir)
    {
        _scrollDirType = (int)dir;
        _scrollRect.horizontal = dir == UIScrollViewScrollType.Horizontal;
        _scrollRect.vertical = dir == UIScrollViewScrollType.Vertical;
        UpdateProp();
    }

    private void UpdateProp()
    {
        // Example: horizontal with _scrollHeight 100, cell height 40 and vertical spacing 10 gives
        // floor(100 / 50) = 2 cells per column. Max keeps the result at least 1 when a cell is
        // taller than the view.
        if (_scrollDirType == (int)UIScrollViewScrollType.Horizontal)
        {
            // The division is in float because cellSize is a float, so the floor drops a
            // partly fitting row.
            _factor = Mathf.Max(1, Mathf.FloorToInt(_scrollHeight / (_scrollGridLayoutGroup.cellSize.y + _scrollGridLayoutGroup.spacing.y)));
        }
        else if (_scrollDirType == (int)UIScrollViewScrollType.Vertical)
        {
            // The same along the width: 300 wide with 90-wide cells and spacing 10 gives floor(300
            // / 100) = 3 cells per row.
            _factor = Mathf.Max(1, Mathf.FloorToInt(_scrollWidth / (_scrollGridLayoutGroup.cellSize.x + _scrollGridLayoutGroup.spacing.x)));
        }
    }

    public void SetSpacing(int hori, int vert)
    {
        _scrollGridLayoutGroup.spacing = new Vector2(hori, vert);
        // Spacing changes how many cells fit, so _factor is recomputed; the content size only
        // follows on the next SetDatas or UpdateSize.
        UpdateProp();
    }

    public void SetItemData(UIScrollItem item, object data)
    {
        item.SetData(data);
    }

    public void SetDatas(List<object> datas)
    {
        _allDataList = datas;
        // The pool grows up to the data count. Each copy is parented to the grid and wrapped by
        // reflection, and the click callback is copied only here, so set it before the first
        // SetDatas.
        if (_allDataList.Count > _showItemList.Count)
        {
            for (int i = _showItemList.Count; i < _allDataList.Count; i++)
            {
                GameObject tt = UnityEngine.Object.Instantiate(_itemTemplate);
                m_uiHelper.AddChild(_scrollGridGo, tt);
                var obj = Activator.CreateInstance(_scrollItemType, new object[] { tt });
                var scrollItem = obj as UIScrollItem;
                if (_itemClickCallBack != null)
                    scrollItem.clickCallBack = _itemClickCallBack;
                _showItemList.Add(scrollItem);
            }
        }
        // Surplus copies left from a longer earlier list are hidden rather than destroyed.
        if (_allDataList.Count < _showItemList.Count)
        {
            for (int i = _allDataList.Count; i < _showItemList.Count; i++)
            {
                _showItemList[i].SetVisible(false);
            }
        }
        for (int i = 0; i < _allDataList.Count; i++)
        {
            _showItemList[i].SetData(_allDataList[i]);
            _showItemList[i].SetVisible(true);
        }
        UpdateSize();
    }

    public void SetItemClickCallBack(Action<object> clickcb)
    {
        _itemClickCallBack = clickcb;
    }

    public void UpdateSize()
    {
        if (_scrollDirType == (int)UIScrollViewScrollType.Horizontal)
        {
            // Example: 5 entries at _factor 2 need ceil(2.5) = 3 columns; with 40-wide cells and
            // spacing 10 the content is 150 wide. An empty list gives 0, which is raised to the
            // view width.
            int row = Mathf.CeilToInt(1.0f * _allDataList.Count / _factor);
            float girdWidth = (_scrollGridLayoutGroup.cellSize.x + _scrollGridLayoutGroup.spacing.x) * row;
            if (girdWidth < _scrollWidth)
            {
                girdWidth = _scrollWidth;
            }
            UIUtil.SetWidth(_scrollGridRectTransform, girdWidth);
            UIUtil.SetHeight(_scrollGridRectTransform, _scrollHeight);
            // The content is reset to x 0, so each SetDatas scrolls back to the start.
            UIUtil.SetX(_scrollGridRectTransform, 0);
        }
        else if (_scrollDirType == (int)UIScrollViewScrollType.Vertical)
        {
            int row = Mathf.CeilToInt(1.0f * _allDataList.Count / _factor);
            float girdHeight = (_scrollGridLayoutGroup.cellSize.y + _scrollGridLayoutGroup.spacing.y) * row;
            if (girdHeight < _scrollHeight)
            {
                girdHeight = _scrollHeight;
            }
            UIUtil.SetWidth(_scrollGridRectTransform, _scrollWidth);
            UIUtil.SetHeight(_scrollGridRectTransform, girdHeight);
            UIUtil.SetY(_scrollGridRectTransform, 0);
        }
    }

    public List<UIScrollItem> GetShowItemList()
    {
        return _showItemList;
    }
   
    public virtual void SetSelectFirst()
    {
        // Fires the first pooled wrapper's click callback, passing the wrapper rather than its
        // data.
        if (_showItemList.Count > 0 && _showItemList[0].clickCallBack != null)
            _showItemList[0].clickCallBack(_showItemList[0]);
    }


    /// <summary>
    /// Disposes and forgets every wrapper; the next SetDatas builds fresh copies from the template.
    /// </summary>
    public void Dispose()
    {
        for (int i = 0; i < _showItemList.Count; i++)
        {
            _showItemList[i].Dispose();
        }
        _showItemList.Clear();
    }
}
