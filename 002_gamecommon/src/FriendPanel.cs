/*
 * Shows the friend tab as one virtualized vertical list of group headers, with the friend rows of
 * any expanded group placed under its header. The rows live in friendTabItemInfoList, and a
 * GridScroller draws them by calling OnScrollChange for each visible slot. Clicking a header
 * expands or collapses its rows and keeps a copy in the model's tempGroupDic, keyed by group
 * index. Clicking a friend row selects it and opens chat or the blacklist panel. A move mode
 * reorders headers locally and sends the new order on confirm. Friend and blacklist events,
 * registered in UpdateView and removed in OnHide, rebuild the list while the window is visible.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using game_common.net_msg;
using game_common;
using UnityEngine.UI;

public class FriendPanel : BaseFriendPanel
{

    /// <summary>
    /// Holds one FriendTabItemView for each recycled row Transform, so OnScrollChange reuses the
    /// view instead of building a new one on every scroll. It is cleared in OnHide.
    /// </summary>
    private Dictionary<Transform, FriendTabItemView> _showItemDic = new Dictionary<Transform, FriendTabItemView>();

    private GameObject _topBtnGo;
    private GameObject _moveGo;
    private GameObject _upMoveBtnGo;
    private GameObject _downBtnGo;
    private GameObject _cancelBtnGo;
    private GameObject _sureBtnGo;

    private GameObject _scrollRectGo;
    private GameObject _scrollGridGo;
    private GameObject _itemTemplteGo;

    private RectTransform _gridRT;
    private GridScroller _gridScroller;

    private FriendTabItemView _currentItem;
    private FriendItemInfo _currentInfo;

    private FriendItemInfo _currrentEditorGroupInfo;

    /// <summary>
    /// Rows the scroller shows, in order: headers from GetFriendGroupInfoList, plus each expanded
    /// group's friend rows after its header. The indices passed to OnScrollChange point into this
    /// list, so every change to it is followed by UpdateItemCount.
    /// </summary>
    private List<FriendItemInfo> friendTabItemInfoList;

    /// <summary>
    /// Id of the pending drag-end timer. It is kept so a new drag-out can cancel the earlier timer
    /// before registering another one.
    /// </summary>
    private int timerId;

    public override void InitView(GameObject go)
    {
        base.InitView(go);

        _topBtnGo = UGUITools.Find(_go, "topBtn");
        UIButton.Get(_topBtnGo)._onClick = TopBtnClickHandler;

        _moveGo = UGUITools.Find(_go, "moveGroup");
        _upMoveBtnGo = UGUITools.Find(_go, "moveGroup/upMove");
        UIButton.Get(_upMoveBtnGo)._onClick = UpMoveBtnClickHandler;

        _downBtnGo = UGUITools.Find(_go, "moveGroup/downMove");
        UIButton.Get(_downBtnGo)._onClick = DownMoveBtnClickHandler;

        _cancelBtnGo = UGUITools.Find(_go, "moveGroup/cancelBtn");
        UIButton.Get(_cancelBtnGo)._onClick = CancelBtnClickHandler;

        _sureBtnGo = UGUITools.Find(_go, "moveGroup/sureBtn");
        UIButton.Get(_sureBtnGo)._onClick = SureBtnClickHandler;

        // Starts from the model's group-only list, so every group is collapsed until its header is
        // clicked.
        friendTabItemInfoList = Model.friendItemInfoList.GetFriendGroupInfoList();


        ScrollRect scrollRect = UGUITools.GetComponent<ScrollRect>(_go, "scrollRect");
        _scrollRectGo = UGUITools.Find(_go, "scrollRect");

        // When a drag ends, this waits 0.6 s, stops scroll inertia and shows the back-to-top
        // button only if the grid's y offset is over 425. For example, y = 500 shows the button
        // and y = 300 hides it.
        UIDragEventListener.Get(_scrollRectGo)._onDragOut = (gameobject =>
        {
            TimerManager.UnRegist(timerId);
            timerId = TimerManager.Regist(0.6f, index =>
            {
                scrollRect.StopMovement();
                if (_gridRT.anchoredPosition3D.y > 425)
                {
                    _topBtnGo.SetActive(true);
                }
                else
                {
                    _topBtnGo.SetActive(false);
                }
            });

        });


        _scrollGridGo = UGUITools.Find(_go, "scrollRect/grid");
        _gridRT = _scrollGridGo.GetComponent<RectTransform>();

        _itemTempalteGo = UGUITools.Find(_go, "scrollRect/grid/itemTemplate");

        // The scroller is added at runtime and given its prefab, grid and direction before Init.
        // UpdateItemCount then sizes it to the current list.
        _gridScroller = _scrollRectGo.AddComponent<GridScroller>();
        _gridScroller.MoveType = UIPageViewScrollType.Vertical;
        _gridScroller._itemPrefab = _itemTempalteGo;
        _gridScroller._grid = _scrollGridGo.GetComponent<RectTransform>();
        _gridScroller.Init(OnScrollChange, 0, Vector2.zero);
        _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
    }
    void TopBtnClickHandler(GameObject go)
    {
        _topBtnGo.SetActive(false);
        // Jumps to the top by zeroing the grid offset. The button is hidden because the offset is
        // now below the drag handler's threshold.
        _gridRT.anchoredPosition3D = new Vector3(0, 0, 0);
    }

    public void SetMoveGoActive(bool value)
    {
        if (_moveGo != null)
        {
            _moveGo.SetActive(value);
        }
    }


    /// <summary>
    /// Moves the group picked for moving (curSelectMoveFriendGroupInfo) up one slot, finding it by
    /// uid among header rows. Index 0 is already at the top, and -1 (not found) also fails the &gt;
    /// 0 test, so nothing changes in those cases. For example, a group at index 3 is removed and
    /// reinserted at 2.
    /// </summary>
    private void UpMoveBtnClickHandler(GameObject go)
    {
        int index = friendTabItemInfoList.FindIndex(a => a.friendGroupItemInfo != null && a.friendGroupItemInfo.friendGroupData.uid == Model.friendItemInfoList.curSelectMoveFriendGroupInfo.friendGroupItemInfo.friendGroupData.uid);
        if (index > 0)
        {
            friendTabItemInfoList.RemoveAt(index);
            friendTabItemInfoList.Insert(index - 1, Model.friendItemInfoList.curSelectMoveFriendGroupInfo);
            _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
        }
    }

    /// <summary>
    /// Moves the picked group down one slot, finding it by uid among header rows. The test index
    /// &lt; Count - 2 limits which rows can move. For example, with 5 rows only indices 0 to 2
    /// move, and they land at 1 to 3.
    /// </summary>
    private void DownMoveBtnClickHandler(GameObject go)
    {
        int index = friendTabItemInfoList.FindIndex(a => a.friendGroupItemInfo != null && a.friendGroupItemInfo.friendGroupData.uid == Model.friendItemInfoList.curSelectMoveFriendGroupInfo.friendGroupItemInfo.friendGroupData.uid);
        if (index > -1 && index < friendTabItemInfoList.Count - 2)
        {

            friendTabItemInfoList.RemoveAt(index);
            friendTabItemInfoList.Insert(index + 1, Model.friendItemInfoList.curSelectMoveFriendGroupInfo);
            _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
        }
    }

    /// <summary>
    /// Drops the local reordering by reloading the model's group list. It then leaves move mode and
    /// turns the friend window's tab buttons back on.
    /// </summary>
    private void CancelBtnClickHandler(GameObject go)
    {
        friendTabItemInfoList = Model.friendItemInfoList.GetFriendGroupInfoList();
        _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
        _moveGo.SetActive(false);
        UIManager.Instance.GetWndIntance<WndFriend>().friendView.SetTabBtnActive(true);
    }

    /// <summary>
    /// Builds the order for the server by walking the list from the end, so the bottom group gets
    /// index 1 and the top group the highest. Rows without group data, or with uid 0, are skipped
    /// and do not advance the counter. For example, headers A, B, C from top to bottom send C=1,
    /// B=2, A=3.
    /// </summary>
    private void SureBtnClickHandler(GameObject go)
    {
        List<GroupIndexData> groupIndexDataList = new List<GroupIndexData>();
        int index = 0;
        for (int j = friendTabItemInfoList.Count - 1; j >= 0; j--)
        {
            FriendItemInfo info = friendTabItemInfoList[j];
            if (info.friendGroupItemInfo != null && info.friendGroupItemInfo.friendGroupData != null && info.friendGroupItemInfo.friendGroupData.uid != 0)
            {
                GroupIndexData groupIndexData = new GroupIndexData();
                index += 1;
                groupIndexData.index = index;
                groupIndexData.uid = info.friendGroupItemInfo.friendGroupData.uid;

                groupIndexDataList.Add(groupIndexData);
            }

        }
        Model.OnMsgSetGroupIndexRequest(groupIndexDataList);
        _moveGo.SetActive(false);
        UIManager.Instance.GetWndIntance<WndFriend>().friendView.SetTabBtnActive(true);

    }


    /// <summary>
    /// Binds a recycled row to friendTabItemInfoList[index]. Highlights are cleared before being
    /// set again, because the same view may have shown a different item before.
    /// </summary>
    void OnScrollChange(Transform trans, int index)
    {
        if (!_showItemDic.ContainsKey(trans))
        {
            FriendTabItemView view = new FriendTabItemView(trans.gameObject);
            _showItemDic.Add(trans, view);
        }

        FriendItemInfo info = friendTabItemInfoList[index];
        FriendTabItemView item = _showItemDic[trans];
        item.OnClick = FriendTabItemViewClickHandler;
        item.Info = info;

        if (item.groupBtnView != null)
        {

            item.groupBtnView.Selected(false);


            // Highlights the header picked for moving. The match is by reference against the
            // model's current move selection.
            if (info == Model.friendItemInfoList.curSelectMoveFriendGroupInfo)
            {
                item.groupBtnView.Selected(true);
            }
        }

        // For friend rows, when a friend is selected the row is unhighlighted and then re-marked
        // if it shows that friend. _curSelectFriendItem is moved to whichever view now displays
        // the friend.
        if (info.friendGroupItemInfo == null)
        {
            if (_curFriendItemInfo != null)
            {
                item.friendInfoItemView.Selected(false);
                if (_curFriendItemInfo == info)
                {
                    item.friendInfoItemView.Selected(true);
                    _curSelectFriendItem = item;
                }
            }

        }
        else
        {
            // For header rows, the arrow is rotated -90 when the group is expanded (Select) and 0
            // when collapsed. The view showing the current group is also tracked again.
            if (item.Info.friendGroupItemInfo.groupBtnState == GroupBtnState.Select)
            {
                item.groupBtnView.Rotation(-90);
            }
            else
            {
                item.groupBtnView.Rotation(0);
            }

            if (_curGroupItemInfo != null && _curGroupItemInfo == info)
            {
                _curGroupBtnItem = item;
            }
        }

    }

    /// <summary>
    /// The last clicked group header and friend row, kept as both view and info. Views change as
    /// rows are recycled, and OnScrollChange moves these fields to the new view.
    /// </summary>
    private FriendTabItemView _curGroupBtnItem;
    private FriendTabItemView _curSelectFriendItem;
    private FriendItemInfo _curGroupItemInfo;
    private FriendItemInfo _curFriendItemInfo;

    void FriendTabItemViewClickHandler(FriendTabItemView itemView, FriendItemInfo info)
    {
        if (info.friendGroupItemInfo != null)
        {

            _curGroupBtnItem = itemView;
            _curGroupItemInfo = info;
            List<FriendItemInfo> itemInfoList = Model.friendItemInfoList.GetFriendItemInfoListByGroupTypeAndGroupUid(info.friendGroupItemInfo.friendGroupData.group_type, info.friendGroupItemInfo.friendGroupData.uid);
            int gropId = info.friendGroupItemInfo.friendGroupData.index;

            // place is where this group's friend rows start, taken from the model by group index.
            // Collapsing removes itemInfoList.Count rows from there and expanding inserts there.
            // Both steps rely on the model's current row count for the group matching what was
            // inserted.
            int place = Model.friendItemInfoList.GetCurInsertGroupPlace(gropId);


            if (info.friendGroupItemInfo.groupBtnState == GroupBtnState.Select)
            {
                info.friendGroupItemInfo.groupBtnState = GroupBtnState.NotSelect;
                friendTabItemInfoList.RemoveRange(place, itemInfoList.Count);
                // Collapsing empties the cached row list but keeps its key. OnUpdateFriendGroup
                // later reinserts each cached list after its header, and an empty list adds
                // nothing.
                if (Model.friendItemInfoList.tempGroupDic.ContainsKey(gropId))
                {
                    Model.friendItemInfoList.tempGroupDic[gropId].Clear();
                }
                _curGroupBtnItem.groupBtnView.Rotation(0);



            }
            else if (info.friendGroupItemInfo.groupBtnState == GroupBtnState.NotSelect)
            {
                info.friendGroupItemInfo.groupBtnState = GroupBtnState.Select;

                // Expanding inserts the group's rows and stores the same list in tempGroupDic,
                // replacing any earlier entry for that group index.
                friendTabItemInfoList.InsertRange(place, itemInfoList);

                if (Model.friendItemInfoList.tempGroupDic.ContainsKey(gropId))
                {
                    Model.friendItemInfoList.tempGroupDic[gropId] = itemInfoList;

                }
                else
                {
                    Model.friendItemInfoList.tempGroupDic.Add(gropId, itemInfoList);
                }
                _curGroupBtnItem.groupBtnView.Rotation(-90);
            }
            _gridScroller.UpdateItemCount(friendTabItemInfoList.Count, isDragable: true);
        }
        else
        {
            if (_curSelectFriendItem != null)
            {
                _curSelectFriendItem.friendInfoItemView.Selected(false);
            }
            _curSelectFriendItem = itemView;
            _curFriendItemInfo = info;

            _curSelectFriendItem.friendInfoItemView.Selected(true);
            // Selecting a friend marks their messages as read. The model's
            // curSelectedFriendItemInfo is set before OnLookPrivateChatMsg is sent.
            info.messageState = MessageState.HadRead;

            // Friends, recent helpers and recent teammates open the chat panel, and blacklist
            // entries open the blacklist panel. Other types only change the selection.
            if (info.friendType == FriendType.Friend || info.friendType == FriendType.RecentlyHelper || info.friendType == FriendType.RecentlyTeamer)
            {

                ViewManager.Get<WndFriend>().SetChatPanel(info);

            }
            else if (info.friendType == FriendType.BlackList)
            {
                ViewManager.Get<WndFriend>().SetBlackListPanel();
            }
            Model.friendItemInfoList.curSelectedFriendItemInfo = info;


            EventManager.Send(EventEnum.OnLookPrivateChatMsg, null);
        }
    }

    /// <summary>
    /// Paired with RemoveEvent. UpdateView registers the handlers and OnHide removes them, so they
    /// run only while the panel is shown.
    /// </summary>
    private void InitEvent()
    {
        EventManager.Regist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
        EventManager.Regist(EventEnum.OnRemoveFriendSuccess, OnRemoveFriendSuccess);
        EventManager.Regist(EventEnum.OnAddBlackListSuccess, OnAddBlackListSuccess);
        EventManager.Regist(EventEnum.OnRemoveBlackListSuccess, OnRemoveBlackListSuccess);

        EventManager.Regist(EventEnum.OnUpdateFriendGroup, OnUpdateFriendGroup);

    }

    private void RemoveEvent()
    {
        EventManager.UnRegist(EventEnum.OnAddFriendSucess, OnAddFriendSuccess);
        EventManager.UnRegist(EventEnum.OnRemoveFriendSuccess, OnRemoveFriendSuccess);
        EventManager.UnRegist(EventEnum.OnAddBlackListSuccess, OnAddBlackListSuccess);
        EventManager.UnRegist(EventEnum.OnRemoveBlackListSuccess, OnRemoveBlackListSuccess);

        EventManager.UnRegist(EventEnum.OnUpdateFriendGroup, OnUpdateFriendGroup);

    }

    private void OnAddFriendSuccess(object data)
    {

        UpdateItemCount();
    }



    private void OnRemoveFriendSuccess(object data)
    {
        UpdateItemCount();
    }


    private void OnAddBlackListSuccess(object data)
    {
        UpdateItemCount();
    }

    private void OnRemoveBlackListSuccess(object data)
    {
        UpdateItemCount();
    }

    /// <summary>
    /// Refreshes after friend or blacklist changes. It does nothing while the friend window is
    /// hidden. Otherwise it waits 1 s on a one-shot timer that unregisters itself and checks
    /// visibility again. If a header was clicked earlier, that group is reloaded and re-expanded;
    /// if not, the list reloads with every group collapsed.
    /// </summary>
    private void UpdateItemCount()
    {


        if (!UIManager.Instance.GetWndIntance<WndFriend>().IsVisible)
        {
            return;
        }
        TimerManager.Regist(1f, index =>
        {
            TimerManager.UnRegist(index);
            if (UIManager.Instance.GetWndIntance<WndFriend>().IsVisible)
            {
                if (_curGroupBtnItem != null)
                {
                    // The list is reset and the cached groups are emptied. The current group is
                    // then set to NotSelect, and replaying its click runs the expand branch on the
                    // freshly loaded list; the reloaded header for that group is marked Select.
                    _curGroupItemInfo.friendGroupItemInfo.groupBtnState = GroupBtnState.NotSelect;

                    friendTabItemInfoList = Model.friendItemInfoList.GetFriendGroupInfoList();

                    Dictionary<int, List<FriendItemInfo>>.Enumerator e = Model.friendItemInfoList.tempGroupDic.GetEnumerator();

                    while (e.MoveNext())
                    {
                        List<FriendItemInfo> itemInfoList = e.Current.Value;
                        itemInfoList.Clear();

                    }

                    FriendItemInfo groupItemInfo = friendTabItemInfoList.Find(a =>
                    {
                        if (a.friendGroupItemInfo != null && a.friendGroupItemInfo.friendGroupData != null && _curGroupItemInfo.friendGroupItemInfo != null && _curGroupItemInfo.friendGroupItemInfo.friendGroupData != null)
                        {
                            if (a.friendGroupItemInfo.friendGroupData.uid == _curGroupItemInfo.friendGroupItemInfo.friendGroupData.uid)
                            {
                                return true;
                            }
                        }
                        return false;
                    });
                    if (groupItemInfo != null)
                    {
                        groupItemInfo.friendGroupItemInfo.groupBtnState = GroupBtnState.Select;
                    }

                    FriendTabItemViewClickHandler(_curGroupBtnItem, _curGroupItemInfo);
                }
                else
                {
                    UpdateGroupInfoView();
                }
            }
        });
    }

    /// <summary>
    /// Reloads the group-only list and empties every cached group list, so no rows are reinserted
    /// later. Header groupBtnState values are not reset here.
    /// </summary>
    private void UpdateGroupInfoView()
    {
        friendTabItemInfoList = Model.friendItemInfoList.GetFriendGroupInfoList();

        Dictionary<int, List<FriendItemInfo>>.Enumerator e = Model.friendItemInfoList.tempGroupDic.GetEnumerator();

        while (e.MoveNext())
        {
            List<FriendItemInfo> itemInfoList = e.Current.Value;

            itemInfoList.Clear();

        }
        _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
    }



    /// <summary>
    /// After a group change, reloads the headers and puts back the rows of each cached group, so
    /// expanded groups stay open. A key with no matching header, or an empty cached list, adds
    /// nothing.
    /// </summary>
    private void OnUpdateFriendGroup(object data)
    {
        if (UIManager.Instance.GetWndIntance<WndFriend>().IsVisible)
        {
            friendTabItemInfoList = Model.friendItemInfoList.GetFriendGroupInfoList();

            Dictionary<int, List<FriendItemInfo>>.Enumerator e = Model.friendItemInfoList.tempGroupDic.GetEnumerator();

            while (e.MoveNext())
            {
                int key = e.Current.Key;
                List<FriendItemInfo> itemInfoList = e.Current.Value;

                // Inserts each cached group's rows right after the header whose group index
                // matches its key.
                int place = friendTabItemInfoList.FindIndex(a => a.friendGroupItemInfo != null && a.friendGroupItemInfo.friendGroupData != null && a.friendGroupItemInfo.friendGroupData.index == key);
                if (place >= 0)
                {
                    friendTabItemInfoList.InsertRange(place + 1, itemInfoList);
                }
            }
            _gridScroller.UpdateItemCount(friendTabItemInfoList.Count);
        }
    }


    /// <summary>
    /// Each call registers the event handlers, and OnHide removes them.
    /// </summary>
    public override void UpdateView()
    {
        base.UpdateView();
        InitEvent();
    }

    //Call when wndFriend is Hide
    public override void OnHide()
    {
        base.OnHide();

        // Drops the cached row views and leaves move mode with the tab buttons back on, so the
        // next show starts in normal mode.
        _showItemDic.Clear();
        if (_moveGo != null)
        {
            _moveGo.SetActive(false);
        }
        UIManager.Instance.GetWndIntance<WndFriend>().friendView.SetTabBtnActive(true);
        RemoveEvent();
    }




}
