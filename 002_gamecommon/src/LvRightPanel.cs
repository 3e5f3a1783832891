/*
 * Shows the level-promote items for one level range in a recycled scrolling list. Update fetches
 * the items for the given inclusive range from GuideIIModel and resizes the GridScroller. The
 * scroller then calls OnScrollChange to bind each pooled row Transform to a data index, through an
 * LvTodoView cached per Transform. The clicked entry is remembered by its config, so its highlight
 * follows that entry as rows are reused.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LvRightPanel
{
    private List<ConfigLevelpromoteself> _levelPromoteConfigList = new List<ConfigLevelpromoteself>();

    private Dictionary<Transform, LvTodoView> _showItemDic = new Dictionary<Transform, LvTodoView>();
    private GameObject _go;
    private GameObject _gridGo;
    private RectTransform _gridRT;
    private GameObject _itemGo;

    private ScrollRect _scrollRect;

    private GridScroller _gridScroller;

    private LvTodoView _currentItem;

    private ConfigLevelpromoteself _currentInfo;

    public LvRightPanel(GameObject go)
    {
        _go = go;
        InitView();
    }

    private void InitView()
    {
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _gridRT = _gridGo.GetComponent<RectTransform>();
        _itemGo = UGUITools.Find(_go, "scrollRect/grid/firstItem");

        _scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");

        _gridScroller = _scrollRect.gameObject.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemGo;
        _gridScroller._grid = _gridRT;
        // After Init, the scroller reports each shown row with its data index through
        // OnScrollChange.
        _gridScroller.Init(OnScrollChange);
    }

    private void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            LvTodoView view = new LvTodoView(trans.gameObject);
            _showItemDic.Add(trans, view);
        } 
        ConfigLevelpromoteself info = _levelPromoteConfigList[index];
        LvTodoView curView = _showItemDic[trans];
        // The click handler is assigned again on every bind.
        curView.OnClick=ItemvViewClickHandler;
        curView.Info = info;
        if (_currentInfo != null)
        {
            // The row is deselected, then reselected if it now holds the remembered config. If it
            // was the remembered view but now shows other data, _currentItem is cleared so that a
            // later click does not deselect unrelated content.
            curView.Selected(false);
            if (_currentInfo == curView.Info)
            {
                curView.Selected(true);
                _currentItem = curView;
            }
            else if (_currentItem == curView)
            {
                _currentItem = null;
            }
        }
    }
    private void ItemvViewClickHandler(BaseItemView itemView)
    {
        LvTodoView view = itemView as LvTodoView;
        // Clicking the row that is already selected is ignored.
        if (_currentItem != null && _currentItem == view)
        {
            return;
        }
        if (_currentItem != null)
        {
            _currentItem.Selected(false);
        }
        _currentItem = view;
        // The config is remembered as well as the view, so OnScrollChange can restore the
        // highlight after scrolling.
        _currentInfo = _currentItem.Info;
        _currentItem.Selected(true);
    }

    public void Update(int startlv,int endLv)
    {
        // A new range replaces the list. _currentInfo from the old range is kept and only matches
        // a row if the same config appears in the new range.
        _levelPromoteConfigList = model.GetLvPromoteConfigList(startlv,endLv);
        _gridScroller.UpdateItemCount(_levelPromoteConfigList.Count);
    }

    private GuideIIModel model
    {
        get
        {
            return ModelManager.Get<GuideIIModel>();
        }
    }
}
