/*
 * A chat tab that lists friend entries in a virtualized grid, taken either from recent
 * interactions or from the blacklist depending on panelType. InitView attaches a GridScroller to
 * the scroll rect, using the item template, and registers handlers for blacklist add and remove
 * events. The scroller calls OnScrollChange for each pooled row so that row is bound to the entry
 * at its index in _infoList. Setting panelType, or a blacklist event, rebuilds _infoList from
 * FriendModel. The event path also schedules a delayed item count refresh. Clicking a row whose
 * player is not blacklisted hides this tab and opens private chat.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class RecentlyWnd : BaseChatTabWnd
{
    private GameObject _itemTemplateGo;
    private GameObject _gridGo;
    private GameObject _scrollRectGo;
    private GridScroller _gridScroller;
    private FriendItemView _currentItem;
    private FriendItemInfo _currentInfo;
    private PanelType _type;

    /// <summary>
    /// Caches one FriendItemView per pooled row transform, so each reused row is wrapped only once
    /// and is then rebound to new data.
    /// </summary>
    private Dictionary<Transform, FriendItemView> _showItemDic = new Dictionary<Transform, FriendItemView>();
    private List<FriendItemInfo> _infoList = new List<FriendItemInfo>();

    public override void InitView(GameObject go)
    {
        base.InitView(go);
        _itemTemplateGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");
        _gridGo = UGUITools.Find(_go, "scrollRect/grid");
        _scrollRectGo = UGUITools.Find(_go, "scrollRect");

        _gridScroller = _scrollRectGo.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTemplateGo;
        _gridScroller._grid = _gridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange);
        InitEvent();
    }

    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnAddBlackListSuccess, OnAddBlackListSuccess);
        EventManager.Regist(EventEnum.OnRemoveBlackListSuccess, OnRemoveBlackListSuccess);
    }

    private void OnAddBlackListSuccess(object data)
    {
        UpdateScrollView();
    }

    private void OnRemoveBlackListSuccess(object data)
    {
        UpdateScrollView();
    }

    private void UpdateScrollView()
    {
        // The rebuild is skipped while the scroller is missing or the tab is hidden.
        if (_gridScroller != null && WndGo != null && WndGo.activeSelf)
        {
            UpdateInfoList();

            // 延迟刷新
            float delayTime = 1f;
            // The callback gets its own timer id and unregisters it before updating the scroller,
            // so it applies the count of the list as it stands when the timer fires.
            Action<int> action = (index) =>
            {
                TimerManager.UnRegist(index);
                _gridScroller.UpdateItemCount(_infoList.Count);
            };
            TimerManager.Regist(delayTime, action, 1);
        }
    }

    private void OnScrollChange(Transform trans, int index)
    {
        // Indices past the end of the list are ignored, and that row keeps its previous binding.
        if (index >= _infoList.Count)
            return;

        FriendItemView itemView;
        if (!_showItemDic.ContainsKey(trans))
        {
            itemView = new FriendItemView(trans.gameObject);
            _showItemDic.Add(trans, itemView);
        }

        FriendItemInfo info = _infoList[index];
        var item = _showItemDic[trans];
        item.Info = info;
        item.OnClick = FriendItemViewClickHandler;
    }

    private void FriendItemViewClickHandler(BaseItemView itemView)
    {
        FriendItemView item = itemView as FriendItemView;
        if (item != null && item.Info != null)
        {
            // Rows for blacklisted players do nothing when clicked.
            if (!friendModel.friendItemInfoList.BlackItemInfoList.ContainsKey(item.Info.friendStruct.playerid))
            {
                Active = false;
                UIManager.Instance.GetWndIntance<WndChat>().OpenPrivateChat(item.Info);
            }
        }
    }

    public override void UpdateView()
    {
        base.UpdateView();
        _gridScroller.UpdateItemCount(_infoList.Count);
    }

    /// <summary>
    /// Setting the type rebuilds _infoList but does not touch the grid, so UpdateView must run
    /// afterwards to show the new count.
    /// </summary>
    public PanelType panelType
    {
        get { return _type; }
        set
        {
            _type = value;
            UpdateInfoList();
        }
    }

    private void UpdateInfoList()
    {
        if (_type == PanelType.Recently)
        {
            // Both branches replace the list reference instead of editing it in place.
            _infoList = friendModel.friendItemInfoList.recentlyInteractiveFriendInfoList();
        }
        else if (_type == PanelType.BlackList)
        {
            // A panel type other than Recently or BlackList leaves the previous list unchanged.
            _infoList = Util.DicToList(friendModel.friendItemInfoList.BlackItemInfoList);
        }
    }

    WndChat wndChat
    {
        get { return ViewManager.Get<WndChat>(); }
    }

    FriendModel friendModel
    {
        get { return ModelManager.Get<FriendModel>(); }
    }
}
