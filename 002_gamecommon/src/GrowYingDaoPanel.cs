/*
 * Drives the growth-guide tab. It attaches a GridScroller to the scroll area, which reuses a pool
 * of row objects, and fills each visible row from the model's display-ordered entry list. Each row
 * Transform gets one GrowGuideItemView, which is rebound to whatever index scrolls into it. Update
 * reloads the ordered list, resizes the scroller and toggles the empty-list notice. The selected
 * entry is remembered by its info so that its highlight follows it across recycled rows.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GrowYingDaoPanel
{
    private List<GrowGuideItemView> _itemViewList = new List<GrowGuideItemView>();
   
    /// <summary>
    /// Holds one view per pooled row Transform, reused on every rebind.
    /// </summary>
    private Dictionary<Transform,GrowGuideItemView> _showItemDic=new Dictionary<Transform,GrowGuideItemView>();
    
    private GameObject _go;
    private GameObject _gridGo;
    private GameObject _itemGo;

    private RectTransform _gridRT;
    private GridLayoutGroup _gridLayout;
    private GrowGuideItemView _curItemView;

    private Text _noGrowTextNotice;

    private GridScroller _gridScroller;

    private GrowGuideItemView _currentItem;

    private GrowGuideItemInfo _currentInfo;

    /// <summary>
    /// A snapshot from GetGrowGuideInfoList. The indexes the scroller passes refer to this list, so
    /// it is refreshed before the item count is updated.
    /// </summary>
    private List<GrowGuideItemInfo> growGuideItemInfoList;
    public GrowYingDaoPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {

        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _itemGo = UGUITools.Find(_go, "scrollRect/grid/item");

        _noGrowTextNotice = UGUITools.GetComponent<Text>(_go, "Text");
        _noGrowTextNotice.text = LanguageManager.GetWord(18020);
        _noGrowTextNotice.gameObject.SetActive(false);

        if (_gridGo != null)
        {
            _gridLayout = _gridGo.GetComponent<GridLayoutGroup>();
            _gridRT = _gridGo.GetComponent<RectTransform>();
        }

        // Loaded before the scroller is initialised, so early callbacks have data to read.
        growGuideItemInfoList = model.growGuideItemInfoList.GetGrowGuideInfoList();

        GameObject scrollRect = UGUITools.Find(_go, "scrollRect");
        _gridScroller=UGUITools.AddMissingComponent<GridScroller>(scrollRect);
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab=_itemGo;
        _gridScroller._grid = _gridRT;
        // After Init, the scroller calls OnScrollChange with a row Transform and a data index for
        // each row it shows.
        _gridScroller.Init(OnScrollChange);
    }

   
    private void OnScrollChange(Transform trans,int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            GrowGuideItemView view = new GrowGuideItemView(trans.gameObject);
            view.OnClick = GrowGuideItemViewClickHandler;
            _showItemDic.Add(trans, view);
        }            
        // index must lie within the current snapshot, and Update sets the scroller's count from
        // that same list.
        GrowGuideItemInfo info = growGuideItemInfoList[index];
        GrowGuideItemView curView = _showItemDic[trans];
        curView.Info = info;
        // Each rebound row is deselected and then reselected only if it now holds the remembered
        // entry. Before any click, rows are left as they were.
        if (_currentInfo != null)
        {
            curView.Selected(false);
            if (_currentInfo == curView.Info)
            {
                curView.Selected(true);
                _currentItem = curView;
            }
        }
    }

    private GrowGuideItemView CreateGrowGuideItemView(GrowGuideItemInfo info)
    {
        GameObject go = UGUITools.AddChild(_gridGo, _itemGo);
        GrowGuideItemView view = new GrowGuideItemView(go);
        view.Info = info;
        view.OnClick = GrowGuideItemViewClickHandler;
        _itemViewList.Add(view);
        return view;
    }

    private void GrowGuideItemViewClickHandler(BaseItemView itemView)
    {
        if (_curItemView != null)
        {
            _curItemView.Selected(false);
        }
        // Every click source wired here is a GrowGuideItemView, so the cast holds.
        _curItemView = itemView as GrowGuideItemView;
        _curItemView.Selected(true);
        _currentInfo = _curItemView.Info;
        _currentItem = _curItemView;
    }


    public void Update()
    {
        // The list is re-sorted on every call, so entries move into the finished group as they
        // complete.
        growGuideItemInfoList = model.growGuideItemInfoList.GetGrowGuideInfoList();
        _gridScroller.UpdateItemCount(growGuideItemInfoList.Count);
        if (growGuideItemInfoList.Count == 0)
        {
            _noGrowTextNotice.gameObject.SetActive(true);
        }
        else
        {
            _noGrowTextNotice.gameObject.SetActive(false);
        }
    }


    private GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }

    public bool Active
    {
        get
        {
            return _go.activeSelf;
        }
        set
        {
            if (_go != null)
            {
                _go.SetActive(value);
            }
        }
    }
}
