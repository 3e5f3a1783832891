/*
 * Shows the visitor list through a GridScroller that recycles row objects. InitUI sets the
 * scroller up for vertical paging with the template and grid, and hands it OnScrollChange. Show
 * stores the list and opens the window, and OnShow tells the scroller the item count. The scroller
 * then calls OnScrollChange with a row transform and a data index to bind.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using game_common.net_msg;

public class WndFootList : WndBase
{
    private Button _closeBtn;
    private GameObject _gridGo;
    private GameObject _scrollRectGo;
    private GridScroller _gridScroller;
    private GameObject _templateGo;

    private Dictionary<Transform, FootItemView> _showItemDic = new Dictionary<Transform, FootItemView>();

    List<VisitedPlayerData> _visiterList = new List<VisitedPlayerData>();
    
    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
    }

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>(@"CommonCloseBtn");
        _closeBtn.onClick.AddListener(() => { IsVisible = false; });

        _gridGo = GetGameObject("scrollView/pageGrid");
        _scrollRectGo = GetGameObject("scrollView");
        _templateGo = GetGameObject("scrollView/itemTemplate");

        _gridScroller = _scrollRectGo.AddMissingComponent<GridScroller>();

        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _templateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();

        _gridScroller.Init(OnScrollChange);
    }

    void OnScrollChange(Transform trans, int index)
    {
        FootItemView view = null;

        // Views are cached per transform, so a recycled row is wrapped once and later rebound to
        // whatever index it now displays.
        if (!_showItemDic.ContainsKey(trans))
        {
            view = new FootItemView(trans.gameObject);
            _showItemDic.Add(trans, view);
        }

        // The index comes from the scroller and is expected to lie within the count passed to
        // UpdateItemCount.
        VisitedPlayerData info = _visiterList[index];

        view = _showItemDic[trans];

        view.SetInfo(info);
    }

    protected override void OnShow()
    {
        base.OnShow();

        _gridScroller.UpdateItemCount(_visiterList.Count);
    }

    public void Show(List<VisitedPlayerData> visiterList)
    {
        _visiterList = visiterList;
        IsVisible = true;
    }

    protected override void OnHide()
    {
        base.OnHide();
    }
}
