/*
 * Lays out one page of items under a root object. SetDatas clones an item template as needed and
 * wraps each clone in an item class created by reflection from its type name. It then passes one
 * data object to each item, hides the surplus ones and positions them by hand. Items are kept and
 * reused across SetDatas calls, so the item list only grows. SetRowColCnt and SetSpacingRect must
 * be called before SetDatas, because ResetItemsPos reads them.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

/*---------------------------------------
 -分页列表类
 ----------------------------------------*/


public class UIPage : UIHelper
{ 
    private GameObject _root;
    private GameObject _itemTemplate;
    private GridLayoutGroup _gridLayoutGroup;
    private int _pageWidth;
    private int _pageHeight;
    private int _rowSpacing;//横向间距
    private int _colSpacing;//纵向间距
    private int _leftMagin;//左边留白
    private int _topMagin;//顶部留白
 
    private int _rowItemCnt = 1; //每行几个item
    private int _colItemCnt = 1; //每列几个item

    private System.Type _pageItemType;//子UI Item

    public List<UIPageItem> ItemList{get{return _itemList;}}
    private List<UIPageItem> _itemList;

    public List<object> ItemDataList { get { return _itemDataList; } }
    private List<object> _itemDataList;


    public UIPage(GameObject pageRoot, GameObject itemTemplate, string itemClassName = "UIPageItem", int pageWidth = 100,int pageHeight = 100)
    {
        _root = pageRoot;
        _itemTemplate = itemTemplate;
        _pageHeight = pageWidth;
        _pageHeight = pageHeight;

		// A bare type name only resolves in the calling assembly or mscorlib. If it is not found,
		// the type is null and SetDatas throws when it creates its first new item.
		_pageItemType = Type.GetType(itemClassName);
		
		SetVisible(true);
        // Cell size is the full page size given to the constructor, with no padding or spacing.
        _gridLayoutGroup = UGUITools.AddMissingComponent<GridLayoutGroup>(_root);
        _gridLayoutGroup.padding = new RectOffset(0,0,0,0);
        _gridLayoutGroup.cellSize = new Vector2(pageWidth, pageHeight);
        _gridLayoutGroup.spacing = Vector2.zero;
        _gridLayoutGroup.startCorner = GridLayoutGroup.Corner.UpperLeft;
        _gridLayoutGroup.startAxis = GridLayoutGroup.Axis.Horizontal; //起始坐标，确保填充顺序
        _gridLayoutGroup.childAlignment = TextAnchor.UpperLeft;

        _itemList = new List<UIPageItem>();
        _itemDataList = new List<object>();

    }

    /// <summary>
    /// 设置每页行列item数量
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    public void SetRowColCnt(int row, int col)
    {
        _rowItemCnt = row;
        _colItemCnt = col;
    }

    /// <summary>
    /// 设置item摆放间距
    /// </summary>
    /// <param name="rowSpacing"></param>
    /// <param name="colSpacing"></param>
    public void SetSpacingRect(int leftMagin, int topMagin, int rowSpacing, int colSpacing)
    {
        _leftMagin = leftMagin;
        _topMagin = topMagin;
        _rowSpacing = rowSpacing;
        _colSpacing = colSpacing;
    }

    /// <summary>
    /// 设置页item数据
    /// </summary>
    public virtual void SetDatas(List<object> dataList)
    {
        // The list is kept by reference, so later changes to the caller's list show up in
        // ItemDataList.
        _itemDataList = dataList;
        if (_itemList.Count < dataList.Count)
        {
            // Only the shortfall is instantiated, and names use the absolute index, e.g. item3.
            for (int i = _itemList.Count; i < dataList.Count; i++)
            {        
                GameObject itemGo = GameObject.Instantiate<GameObject>(_itemTemplate);
                itemGo.name = string.Format("item{0}", i);
                AddChild(_root, itemGo);
                Util.ResetAll(itemGo);
                // Calls the item type's public constructor that takes the clone. A type that does
                // not derive from UIPageItem yields null here, and the data loop below skips such
                // entries.
                object itemObj = Activator.CreateInstance(_pageItemType, new object[] { itemGo });
                _itemList.Add(itemObj as UIPageItem);
            }

        }
        for (int i = 0; i < _itemDataList.Count; i++)
        {
            if (_itemList[i] != null)
            {
                _itemList[i].SetData(_itemDataList[i]);
                _itemList[i].SetVisible(true);
            }
        }

        // Items beyond the data count stay alive but hidden, ready for reuse.
        if (_itemList.Count > _itemDataList.Count)
        {
            for (int i = dataList.Count; i < _itemList.Count; i++)
            {
                _itemList[i].SetVisible(false);
            }
        }

        ResetItemsPos();
    }
	
	
    /// <summary>
    /// 设置指定index的item数据
    /// </summary>
    /// <param name="index">总项数下标</param>
    /// <param name="dataList">数据</param>
    public virtual void SetDataByOrderIndPage(int index, object data)
    {
        // Maps an overall index to a slot on this page, e.g. with 2 rows by 3 columns, index 8
        // gives slot 2. A slot past the end of the item list sets nothing.
        int order = index % (_rowItemCnt * _colItemCnt);
        for (int i = 0; i < _itemList.Count; i++)
        {
            if (i == order)
            {
                _itemList[i].SetData(data);
                break;
            }
        }

    }



    /// <summary>
    /// 重置item坐标
    /// </summary>
    public void ResetItemsPos()
    {
        // Positions are set by hand after the grid layout runs; each row holds _colItemCnt items.
        float xP = 0f;
        float yP = 0f;
        for (int i = 0; i < _itemList.Count; i++)
        {
            // The column is i % _colItemCnt and the row is i / _colItemCnt. _rowSpacing is the
            // horizontal step and _colSpacing the downward one. Example: 3 columns, margins 10 and
            // 0, spacings 100 and 120: item 4 sits at (110, -120). Hidden items are positioned
            // too.
            xP = _leftMagin + (i % _colItemCnt) * _rowSpacing;
            yP = _topMagin - (i / _colItemCnt) * _colSpacing;

            UIUtil.SetXY(_itemList[i].GetRootRectTransform(), xP, yP);

        }
    }

    public void SetVisible(bool visible)
    {
        SetActive(_root, visible);
    }


    /// <summary>
    /// Calls each wrapper's Dispose and clears the list; the cloned GameObjects are not destroyed
    /// here.
    /// </summary>
    public void Dispose()
    {
        for (int i = 0; i < _itemList.Count; i++)
        {
            _itemList[i].Dispose();
        }
        _itemList.Clear();
    }
}
