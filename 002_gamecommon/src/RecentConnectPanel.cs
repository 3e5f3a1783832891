/*
 * Recent contacts panel of the friend window: a fixed system row plus one FriendItemView per
 * recent contact, built from the friend model's sorted recent list. UpdateView and the events for
 * received chat, sent messages and online state all lead to UpdateFriendItemView, which reuses
 * views in order, creates missing ones, restores the selection and resizes the grid. The selection
 * is held both in _curSelectedItemView and in the model's curSelectedFriendItemInfo. A click on
 * the system row or on a contact marks it read, opens the chat or blacklist panel and sends
 * OnLookPrivateChatMsg. While the panel is shown, a repeating timer asks for the online state of
 * recent contacts.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 最近联系信息面板
/// </summary>
public class RecentConnectPanel : BaseFriendPanel
{

    /// <summary>
    /// Views in creation order. UpdateFriendItemView reuses them by position, and no view is ever
    /// removed from this list.
    /// </summary>
    private List<FriendItemView> _friendItemViewList = new List<FriendItemView>();
    private FriendItemView _curSelectedItemView;

    /// <summary>
    /// 系统
    /// </summary>
    private GameObject _systemGo;

    /// <summary>
    /// 系统高亮
    /// </summary>
    private UnityEngine.UI.Image _systemHightLight;

    /// <summary>
    /// 系统红点
    /// </summary>
    private UnityEngine.UI.Image _systemRedPoint;
    /// <summary>
    /// Grid position saved in InitView and restored after each rebuild, so the list returns to its
    /// starting scroll position.
    /// </summary>
    private Vector3 _gridLocalPosotion;
    private RectTransform _gridRT;

    /// <summary>
    /// Id of the online-state timer. UpdateView and OnHide unregister it before a new timer is made
    /// or the panel hides.
    /// </summary>
    private int timerID;

    /// <summary>
    /// 界面初始化
    /// </summary>
    /// <param name="go"></param>
    public override void InitView(GameObject go)
    {
        base.InitView(go);

        _systemGo = UGUITools.Find(_go, "systemTemplate");
        _systemGo.SetActive(true);

        _systemHightLight = UGUITools.GetComponent<UnityEngine.UI.Image>(_go, "systemTemplate/hightLight");
        UIEventListener.Get(_systemGo)._onClick = SystemMsgClickHandler;

        _systemRedPoint = UGUITools.GetComponent<UnityEngine.UI.Image>(_go, "systemTemplate/redPoint");

        // The recent entry with player id 10000 is the one the system row reads. Its red point
        // shows only while that entry is NotRead.
        if (ModelManager.Get<FriendModel>().friendItemInfoList.RecentlyConnectFriendList.ContainsKey(10000))
        {          
            _systemRedPoint.gameObject.SetActive(ModelManager.Get<FriendModel>().friendItemInfoList.RecentlyConnectFriendList[10000].messageState == MessageState.NotRead);
        }

        // Making the system row a child of the grid places it among the contact rows.
        _systemGo.transform.SetParent(_gridGo.transform);

        _gridLocalPosotion = _gridGo.transform.localPosition;

        if (_gridGo != null)
        {
            _gridRT = _gridGo.GetComponent<RectTransform>();
        }

        InitEvent();
    }

    /// <summary>
    /// 初始化事件
    /// </summary>
    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnPushFriendSystem, OnPushFriendSystem);
        EventManager.Regist(EventEnum.OnPrivateChatInfo, PushPrivateChatMsg);
        EventManager.Regist(EventEnum.OnSendMsg, OnSendMsg);
        EventManager.Regist(EventEnum.OnRecentlyConnectFriendOnlineState, OnRecentlyConnectFriendOnlineState);
    }

    private void OnPushFriendSystem(object data)
    {
        if (_systemRedPoint != null)
        {
            _systemRedPoint.gameObject.SetActive(true);
        }
    }

    private void OnRecentlyConnectFriendOnlineState(object data)
    {
        if (_gridRT != null)
        {
            UpdateFriendItemView();
        }
    }

    /// <summary>
    /// 发送私聊信息
    /// </summary>
    /// <param name="data"></param>
    private void OnSendMsg(object data)
    {
        // Clears the old highlight first, then highlights the row of the contact just messaged if
        // a view exists for it. No view is created here.
        if (_curSelectedItemView != null)
        {
            _curSelectedItemView.Selected(false);
        }

        FriendItemInfo info = data as FriendItemInfo;
        FriendItemView itemView = FindItemView(info);
        if (itemView != null)
        {
            itemView.Selected(true);
            _curSelectedItemView = itemView;
        }
    }

    /// <summary>
    /// 收到私聊信息
    /// </summary>
    /// <param name="data"></param>
    private void PushPrivateChatMsg(object data)
    {
        if (_go != null)
        {
            FriendItemInfo info = data as FriendItemInfo;
            // The sender of a received message is marked online before its row is built or
            // updated.
            info.friendStruct.isonline = 1;
            FriendItemView itemView = FindItemView(info);
            if (itemView == null)
            {
                itemView = CreateItemView(info);
            }
            itemView.SetReadState(info.messageState);

            // The height for n rows is n cells plus n−1 gaps. With 5 recent entries, cell height
            // 100 and spacing 10, this gives 5*100 + 4*10 = 540.
            float gridSizeY = Model.friendItemInfoList.RecentlyConnectFriendList.Count * _gridLayout.cellSize.y + (Model.friendItemInfoList.RecentlyConnectFriendList.Count - 1) * _gridLayout.spacing.y;

            RectTransform gridRT = _gridGo.GetComponent<RectTransform>();
            gridRT.sizeDelta = new Vector2(_gridGo.GetComponent<RectTransform>().rect.width, gridSizeY);

            UpdateFriendItemView();
        }
    }

    /// <summary>
    /// 系统消息
    /// </summary>
    /// <param name="go"></param>
    private void SystemMsgClickHandler(GameObject go)
    {
        // A second click while the system row is highlighted does nothing.
        if (_systemHightLight.gameObject.activeSelf)
        {
            return;
        }

        _systemHightLight.gameObject.SetActive(true);

        if (_systemRedPoint != null)
        {
            _systemRedPoint.gameObject.SetActive(false);
        }

        FriendItemInfo info = Model.friendItemInfoList.RecentlyConnectFriendList[10000];
        info.messageState = MessageState.HadRead;

        info.friendType = FriendType.System;
        if (info.friendType == FriendType.BlackList)
        {
            ViewManager.Get<WndFriend>().SetBlackListPanel();
        }
        else
        {
            ViewManager.Get<WndFriend>().SetChatPanel(info);
        }

        if (_curSelectedItemView != null)
        {
            _curSelectedItemView.Selected(false);
        }

        // The model's selection is set before the event is sent, so listeners read the system
        // entry.
        Model.friendItemInfoList.curSelectedFriendItemInfo = info;
        EventManager.Send(EventEnum.OnLookPrivateChatMsg);
    }

    /// <summary>
    /// 更新好友列表
    /// </summary>
    private void UpdateFriendItemView()
    {
        List<FriendItemInfo> data = Model.friendItemInfoList.SortedRecentlyItemInfoList;
        // y counts the contact rows placed so far. It differs from i because the system entry (id
        // 10000) is skipped: data ids [7, 10000, 9] place 7 in view 0 and 9 in view 1.
        int y = 0;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].friendStruct.playerid == 10000)
            {
                continue;
            }

            FriendItemView itemView;
            // Views are reused by position. New ones are created only when the list grows past the
            // views already built.
            if (y >= _friendItemViewList.Count)
            {      
                itemView = CreateItemView(data[i]);
            }
            else
            {
                itemView = _friendItemViewList[y];
                itemView.Info = data[i];
            }

            itemView.SetReadState(data[i].messageState);
            y++;
        }

        // A pending private chat target in the model is selected, marked read and opened in the
        // chat panel. It is then cleared, so later rebuilds don't open it again.
        if (Model.curPrivateChatFriendItemInfo != null)
        {
            FriendItemView currentItemView = FindItemView(Model.curPrivateChatFriendItemInfo);
            if (currentItemView != null)
            {
                _curSelectedItemView = currentItemView;
                _curSelectedItemView.Selected(true);
                _curSelectedItemView.Info.messageState = MessageState.HadRead;
                _curSelectedItemView.SetReadState(MessageState.HadRead);

                Model.friendItemInfoList.curSelectedFriendItemInfo = _curSelectedItemView.Info;

                ViewManager.Get<WndFriend>().SetChatPanel(_curSelectedItemView.Info);
                EventManager.Send(EventEnum.OnLookPrivateChatMsg);
            }
            Model.curPrivateChatFriendItemInfo = null;
        }

        // Reapplies the model's stored selection, so after a rebuild the highlighted row matches
        // curSelectedFriendItemInfo. The old highlight is cleared only when it belongs to a
        // different view.
        if (Model.friendItemInfoList.curSelectedFriendItemInfo != null)
        {
            FriendItemView friendItemView = FindItemView(Model.friendItemInfoList.curSelectedFriendItemInfo);
            if (friendItemView != null)
            {
                friendItemView.Selected(true);
                if (_curSelectedItemView != null && _curSelectedItemView != friendItemView)
                {
                    _curSelectedItemView.Selected(false);
                }
                _curSelectedItemView = friendItemView;
            }
        }

        // Uses the same n cells plus n−1 gaps rule, but n is the sorted list count, which still
        // includes the system entry when it is present.
        float gridSizeY = data.Count * _gridLayout.cellSize.y + (data.Count - 1) * _gridLayout.spacing.y;

        _gridRT.sizeDelta = new Vector2(_gridGo.GetComponent<RectTransform>().rect.width, gridSizeY);
        _gridRT.localPosition = _gridLocalPosotion;
    }

    /// <summary>
    /// 创建列表
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private FriendItemView CreateItemView(FriendItemInfo info)
    {
        // Clones the template under the grid, wires its click to FriendItemViewClickHandler and
        // adds the view to the reuse list.
        GameObject go = UGUITools.AddChild(_gridGo, _itemTempalteGo);
        FriendItemView itemView = new FriendItemView(go, _scrollRect);
        itemView.Info = info;
        itemView.OnClick = FriendItemViewClickHandler;
        _friendItemViewList.Add(itemView);
        return itemView;
    }
    
    /// <summary>
    /// 查找列表项
    /// </summary>
    /// <param name="info"></param>
    /// <returns></returns>
    private FriendItemView FindItemView(FriendItemInfo info)
    {
        // Matches on player id, not on reference, so a view is found even after its info object
        // has been replaced. Returns null when no view holds that id.
        for (int i = 0; i < _friendItemViewList.Count; i++)
        {
            if (_friendItemViewList[i].Info.friendStruct.playerid == info.friendStruct.playerid)
            {
                return _friendItemViewList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 列表点击
    /// </summary>
    /// <param name="itemView"></param>
    private void FriendItemViewClickHandler(BaseItemView itemView)
    {
		if (_curSelectedItemView != null)
		{
			_curSelectedItemView.Selected(false);
		}
		// Clicking a contact removes the system row's highlight.
		_systemHightLight.gameObject.SetActive(false);

		_curSelectedItemView = itemView as FriendItemView;
		_curSelectedItemView.Selected(true);
		_curSelectedItemView.SetReadState(MessageState.HadRead);
		// Reads the model's recent entry for the clicked id rather than the view's info, so the
		// read state is stored in the model.
		FriendItemInfo info = Model.friendItemInfoList.RecentlyConnectFriendList[_curSelectedItemView.Info.friendStruct.playerid];
		info.messageState = MessageState.HadRead;
		if (info.friendType == FriendType.BlackList)
		{
			ViewManager.Get<WndFriend>().SetBlackListPanel();
		}
		else
		{
			ViewManager.Get<WndFriend>().SetChatPanel(info);
		}

		Model.friendItemInfoList.curSelectedFriendItemInfo = _curSelectedItemView.Info;
		EventManager.Send(EventEnum.OnLookPrivateChatMsg);
    }

    /// <summary>
    /// Refreshes the panel. It clears the highlight, adds any pending chat target to the recent
    /// list, rebuilds the list, removes the system highlight and restarts the online-state timer.
    /// </summary>
    public override void UpdateView()
    {
        base.UpdateView();

        if (_curSelectedItemView != null)
        {
            _curSelectedItemView.Selected(false);
        }

        if (Model.curPrivateChatFriendItemInfo != null)
        {
            // Adding the target before the rebuild ensures a view exists for it when
            // UpdateFriendItemView looks it up.
            ModelManager.Get<FriendModel>().friendItemInfoList.AddRecentlyConnectFriend(Model.curPrivateChatFriendItemInfo);
        }

        UpdateFriendItemView();

        if (_systemHightLight != null)
        {
            _systemHightLight.gameObject.SetActive(false);
        }

        // Unregistering first keeps only one online-state timer alive, however often UpdateView
        // runs.
        TimerManager.UnRegist(timerID);
        // The interval is 15 * 60 = 900 in the timer's unit, repeated up to int.MaxValue times.
        // The _go check skips the request once the panel object is gone.
        timerID = TimerManager.Regist(15 * 60, (int index)=>
        {
            if (_go != null)
            {
                Model.OnMsgGetPlayerListOnlineStateRequest(Model.friendItemInfoList.RecentlyConnectFriendIdList);
            }
        }, int.MaxValue);
    }

    public override void OnHide()
    {
        base.OnHide();
        // Stops the online-state polling while the panel is hidden.
        TimerManager.UnRegist(timerID);
    }
}
