/*
 * Horizontally paged view: the root gets a ScrollRect, Mask and Image, and a child named pageGrid
 * holds one UIPage per page. Pages are cloned from a child named page, and items from a child
 * named item. SetDatas works out the page count, sizes the grid and calls InitPageList, which
 * splits the data into consecutive chunks of rows times columns, one chunk per page. When a drag
 * ends, the grid snaps to a page. SetRowColCnt and SetSpacingRect must be called before SetDatas.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using System;

public class UIPageView : MonoBehaviour
{
     //--control
    private GameObject _root;
    private RectTransform _rootRectTransform;


    private UIHelper m_uiHelper;
    private ScrollRect _scrollRect;
    private Mask _scrollMask;
    private Image _scrollMaskImg;
    private UIDragEventListener _uiDragEventListener;

    private GameObject _pageGridGo;
    private RectTransform _pageGridRectTransform;
    private GridLayoutGroup _pageGridLayoutGroup;
    
    private GameObject _pageTemplate;
    private GameObject _itemTemplate;

    //-end

    //--block
  
    private int _pageViewWidth;//整个pageview的宽
    private int _pageViewHeight;//整个pageview的高

    //单页参数设置
    private int _pageWidth;//单页宽度
    private int _pageHeight;//单页高度

    private int _rowItemCnt = 1; //每页行列item数量
    private int _colItemCnt = 1;
    private int _maxItemCnt = 1;//每页item上限

    private int _leftMagin;//左边留白
    private int _topMagin;//顶部留白

    private int _rowSpacing;//横向间距
    private int _colSpacing;//纵向间距

    private int _pageNum = 1;//几页

    private int _scrollDir = 0;//0横 1竖

    public int PageIndex {
        get { return _pageIndex; }
        // The setter clamps to 0.._pageNum-1 and fires the page-change callback on every
        // assignment, even when the value does not change. With _pageNum 0 the upper clamp gives
        // -1, and the lower clamp then makes it 0.
        set
        {
            _pageIndex = value;
        
            //防止越界
            if (_pageIndex > _pageNum - 1)
            {
                _pageIndex = _pageNum - 1;
            }
            if (_pageIndex < 0)
            {
                _pageIndex = 0;
            }

            //changePage的时候是否需要调用
            if (_pageChangeCallBack != null)
            {
                _pageChangeCallBack(_pageIndex);
            }
        
        }
    }//外面查询页数的时候需要+1

    public int PageNum { get { return _pageNum; } set {_pageNum = value; } }
    public List<UIPage> PageList { get { return _pageList; } }

    private List<UIPage> _pageList;

    private List<object> _allDataList;

    private Dictionary<int, List<object>> _pageDataMap; //分页数据map


    private int _pageIndex; //当前页号

    private float _startDragXPos;

    private System.Action<int> _pageChangeCallBack; //委托切换page后要干的事情


    //end 


    public UIPageView(GameObject pageRoot,  int pageWidth = 100, int pageHeight = 100)
    {
        _root = pageRoot;
        _rootRectTransform = _root.GetComponent<RectTransform>();
        _pageWidth = pageWidth;
        _pageHeight = pageHeight;


        // The root is one page in size, so the mask on it shows one page at a time.
        _rootRectTransform.sizeDelta = new Vector2(_pageWidth, _pageHeight);


        m_uiHelper = new UIHelper();
        _pageGridGo = m_uiHelper.Search(_root, "pageGrid");
        _pageGridRectTransform = m_uiHelper.Search<RectTransform>(_root, "pageGrid");
        _scrollRect = UGUITools.AddMissingComponent<ScrollRect>(_root);
        _scrollMask = UGUITools.AddMissingComponent<Mask>(_root);
        _scrollMaskImg = UGUITools.AddMissingComponent<Image>(_root);
        _uiDragEventListener = UGUITools.AddMissingComponent<UIDragEventListener>(_pageGridGo);
        // Both handlers go on the same root listener, since Get reuses an existing component.
        UIDragEventListener.Get(_root)._onBeginDrag = OnScrollBeginDrag;
        UIDragEventListener.Get(_root)._onDragOut = OnScrollDragOut;


        _pageGridLayoutGroup = UGUITools.AddMissingComponent<GridLayoutGroup>(_pageGridGo);
        _pageGridLayoutGroup.padding = new RectOffset(0,0,0,0);
        _pageGridLayoutGroup.cellSize = new Vector2(pageWidth, pageHeight);
        _pageGridLayoutGroup.spacing = Vector2.zero;
        _pageGridLayoutGroup.startCorner = GridLayoutGroup.Corner.UpperLeft;
        _pageGridLayoutGroup.startAxis = GridLayoutGroup.Axis.Horizontal; //起始坐标，确保填充顺序
        _pageGridLayoutGroup.childAlignment = TextAnchor.UpperLeft;


        // With inertia off, the content stays where the drag ended, and OnScrollDragOut snaps it
        // from there.
        _scrollRect.inertia = false;
        _scrollMask.showMaskGraphic = false;
        _scrollRect.content = _pageGridRectTransform;
        _scrollRect.horizontal = true;
        _scrollRect.vertical = false;


        _pageTemplate = m_uiHelper.Search(_root,"page");
        _itemTemplate = m_uiHelper.Search(_root,"item");



        m_uiHelper.SetActive(_pageTemplate, false);
        m_uiHelper.SetActive(_itemTemplate, false);

        _pageList = new List<UIPage>();
        _allDataList = new List<object>();
        _pageDataMap = new Dictionary<int, List<object>>();
        

    }

    void OnScrollBeginDrag(GameObject go)
    {
        // Remembers the grid's x at drag start so the drag distance can be measured on release.
        _startDragXPos = _pageGridRectTransform.anchoredPosition.x;
    }

    void OnScrollDragOut(GameObject go)
    {
        if (_pageNum == 1) return;
        float xDis = _pageGridRectTransform.anchoredPosition.x - _startDragXPos;

        // The threshold uses integer division: with _pageWidth 100 it is 12, so a drag of more
        // than 12 units changes page. A negative distance (dragging left) moves to the next page.
        if (Mathf.Abs(xDis) > _pageWidth / 8)
        {
            if (xDis < 0)
            {
                PageIndex += 1;
            }
            else
            {
                PageIndex -= 1;
            }
        }

        // Always snaps, so a short drag springs back to the current page.
        UpdatePagePos();
    }

    private void UpdatePagePos(bool ignoreAction = false)
    {
        Vector2 newPos = _pageGridRectTransform.anchoredPosition;
        // The target x is minus the page index times (cell width plus spacing); with cell width
        // 100 and index 2 the grid moves to x = -200.
        newPos.x = _pageGridLayoutGroup.cellSize.x * PageIndex + _pageGridLayoutGroup.spacing.x * PageIndex;
        newPos.x *= -1;
        // ignoreAction jumps at once; otherwise a 0.2 s tween moves the grid.
        if (ignoreAction)
        {
            UIUtil.SetX(_pageGridRectTransform, newPos.x);
        }
        else
        {
            TweenUIPosition.Begin(_pageGridGo, 0.2f, newPos);
        }
    }


    void OnScrollValueChange()
    {
        
    }

    /// <summary>
    /// 页切换时响应
    /// </summary>
    /// <param name="callback">int页下标</param>
    public void SetPageChangeCallBack(Action<int> callback)
    {
        _pageChangeCallBack = callback;
    }

    /// <summary>
    /// 设置横向 OR 竖向
    /// </summary>
    /// <param name="dir"></param>
    public void SetDir(int dir)
    {
        // Only the grid constraint changes; the ScrollRect stays horizontal. Values other than 0
        // and 1 leave the constraint as it was.
        _scrollDir = dir;
        if (_scrollDir == 0)//横
        {
            _pageGridLayoutGroup.constraint = GridLayoutGroup.Constraint.FixedColumnCount;
        }
        else if (_scrollDir == 1)//竖
        {
            _pageGridLayoutGroup.constraint = GridLayoutGroup.Constraint.FixedRowCount;
        }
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
        // Per-page capacity, used by InitPageList to split the data and by SetDatas to count
        // pages.
        _maxItemCnt = _rowItemCnt * _colItemCnt;
    }

    /// <summary>
    /// 设置item摆放间距
    /// </summary>
    /// <param name="rowSpacing"></param>
    /// <param name="colSpacing"></param>
    public void SetSpacingRect(int leftMagin, int topMagin ,int rowSpacing,int colSpacing)
    {
        _leftMagin = leftMagin;
        _topMagin = topMagin;
        _rowSpacing = rowSpacing;
        _colSpacing = colSpacing;
    }

    public void InitPageList()
    {
        _pageDataMap.Clear();

        // Page i gets the data items j with j / _maxItemCnt == i. Example: 7 items at 2 by 2 and 2
        // pages: page 0 gets 0-3 and page 1 gets 4-6. All data is scanned once per page.
        for (int i = 0; i < _pageNum;i++ )
        {

            List<object> pageDatas = new List<object>();

            for(int j = 0;j<_allDataList.Count;j++)
            {
                int n = j / (_maxItemCnt);
                if (i == n)
                {
                    pageDatas.Add(_allDataList[j]);
                }
            }

            _pageDataMap.Add(i, pageDatas);
        }





        // Pages are created only for the shortfall and reused afterwards. New pages use the fixed
        // item class name ArtifactFingerPageItem and the row, column and spacing settings at
        // creation time, so later SetRowColCnt calls do not reach existing pages.
        if (_pageList.Count < _pageNum)
        {
            for (int i = _pageList.Count; i < _pageNum; i++)
            {
                GameObject pageGo = GameObject.Instantiate<GameObject>(_pageTemplate);
                pageGo.name = string.Format("page{0}", i);
                m_uiHelper.AddChild(_pageGridGo, pageGo);
                Util.ResetAll(pageGo);


                UIPage pageItem = new UIPage(pageGo, _itemTemplate, "ArtifactFingerPageItem", _pageWidth, _pageHeight);

                pageItem.SetRowColCnt(_rowItemCnt, _colItemCnt);

                pageItem.SetSpacingRect(_leftMagin, _topMagin, _rowSpacing, _colSpacing);

                _pageList.Add(pageItem);


            }

        }

        for (int i = 0; i < _pageNum; i++)
        {

            // Every index below _pageNum has an entry, since the map was filled for the same range
            // above.
            List<object> tempData = _pageDataMap[i]; 

            _pageList[i].SetDatas(tempData);
           
            _pageList[i].SetVisible(true);
        }

        // Extra pages from an earlier, larger data set are hidden, not destroyed.
        if (_pageList.Count > _pageNum)
        {
            for (int i = _pageNum; i < _pageList.Count; i++)
            {
                _pageList[i].SetVisible(false);
            }
        }


    }


    public void SetDatas(  List<object> dataList)
    {
        _allDataList = dataList;

        // The page count is the ceiling of count divided by items per page: 7 items at 2 by 2 give
        // 2 pages, and 0 items give 0 pages.
        _pageNum = Mathf.RoundToInt( Mathf.Ceil((float)dataList.Count / (_rowItemCnt * _colItemCnt)));

        // With FixedColumnCount, a constraint count equal to the page count lays all pages in one
        // row.
        _pageGridLayoutGroup.constraintCount = _pageNum;

        // The grid width covers all pages; PageIndex is not reset here.
        _pageGridRectTransform.sizeDelta = new Vector2(_pageWidth * _pageNum, _pageHeight);

        InitPageList();
    }

    public void ScrollToPage( int pageIndex, bool ignoreAction = false)
    {
        // Goes through the PageIndex setter, so out-of-range indices are clamped and the callback
        // fires before the move.
        PageIndex = pageIndex;
        UpdatePagePos(ignoreAction);
    }


    public void Dispose()
    {
        // Disposes the page wrappers and clears the list without destroying the page GameObjects;
        // a later InitPageList creates new pages.
        for (int i = 0; i < _pageList.Count; i++)
        {
            _pageList[i].Dispose();
        }
        _pageList.Clear();
    }
}
