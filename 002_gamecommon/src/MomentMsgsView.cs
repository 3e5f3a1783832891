/*
 * Shows the scrolling list of moment messages for the category in mediator.rightType, reading item
 * counts from feu.dataMap. InitView builds a MonmentScrollView over a hidden template item and
 * binds each visible item through OnValueChange. While the view is visible, three moment events
 * refresh the list. Dragging past the top (only when the first item is shown) or past the bottom
 * sends a request for that category, and the list is redrawn when the matching update event
 * arrives.
 */
using game_common.net_msg;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// 动态列表
/// </summary>
public class MomentMsgsView : BaseMonmentView
{
    private const float DefaultPosY = -6;
    private const float DefaultHeight = 554;
    private const float SinglePosY = -96;
    private const float SingleHeight = 454;

    private MonmentScrollView<MomentItem> _scroll;
    GameObject _itemGo;
    GameObject _scrollGo;
    ScrollRect _scrollRect;

    protected override void InitView()
    {
        base.InitView();
        _scrollGo = GetGameObject("scrollView");
        _itemGo = GetGameObject("scrollView/grid/monmentItem");
        // The template itself stays hidden; it is only handed to the scroll view as itemGo.
        _itemGo.SetActive(false);
        _scroll = new MonmentScrollView<MomentItem>();
        _scroll.gameObject = _scrollGo;
        _scroll.itemGo = _itemGo;
        _scroll.BeginDragOutCallback = OnBeginDragCallback;
        _scroll.EndDragOutCallback = OnEndDragCallback;
        _scroll.callBack = OnValueChange;
        _scrollRect = GetComponent<ScrollRect>("scrollView");
        _scrollRect.onValueChanged.AddListener(OnScrollValueChange);
    }

    /// <summary>
    /// Runs on every scroll position change and has each current item run CheckScrollMove, so the
    /// cost grows with the number of items in _itemList.
    /// </summary>
    private void OnScrollValueChange(Vector2 pos)
    {
        for (int i = 0; i < _scroll._itemList.Count; i++)
        {
            _scroll._itemList[i].CheckScrollMove();
        }
    }
    protected override void OnVisible()
    {
        base.OnVisible();
        EventManager.Regist(EventEnum.OnMomentsUpdate, OnMomentsUpdate);
        EventManager.Regist(EventEnum.OnMomentsSingleDataUpdate, OnMomentsSingleUpdate);
        EventManager.Regist(EventEnum.OnMomentsCommentUpdate, OnMomentsCommentUpdate);
    }

    protected override void OnInvisible()
    {
        base.OnInvisible();
        EventManager.UnRegist(EventEnum.OnMomentsUpdate, OnMomentsUpdate);
        EventManager.UnRegist(EventEnum.OnMomentsSingleDataUpdate, OnMomentsSingleUpdate);
        EventManager.UnRegist(EventEnum.OnMomentsCommentUpdate, OnMomentsCommentUpdate);
    }

    private void OnMomentsSingleUpdate(object obj)
    {
        // There is no refresh while the shown category has no entry in dataMap; the count passed
        // is the cached message count for that category.
        if (feu.dataMap.ContainsKey(mediator.rightType))
        {
            _scroll.Refresh(feu.dataMap[mediator.rightType].count, true);
        }
    }
    private void OnMomentsCommentUpdate(object obj)
    {
        // The event payload must be an int item index, which is passed on to RefreshAndAdjustPos.
        int index = (int)obj;
        if (feu.dataMap.ContainsKey(mediator.rightType))
        {
            _scroll.RefreshAndAdjustPos(true, index);
        }
    }
    /// <summary>
    /// Only reacts to updates for the shown category or to All. Like the other handlers it checks
    /// dataMap first, so nothing happens when that category has no data yet.
    /// </summary>
    private void OnMomentsUpdate(object obj)
    {
        var type = (MomentRightViewType)obj;
        if (type != mediator.rightType && type != MomentRightViewType.All)
        {
            return;
        }
        if (feu.dataMap.ContainsKey(mediator.rightType))
        {
            _scroll.Refresh(feu.dataMap[mediator.rightType].count, true);
        }
    }

    private void OnBeginDragCallback(bool up)
    {
        var option = new MomentRequestUpdateOp();
        if (up)
        {
            // A pull at the top only sends a request (op_type 0) when the list shows its first
            // item, headIndex 0; otherwise the drag is ignored.
            if (_scroll.headIndex != 0)
            {
                return;
            }
            option.op_type = 0;
        }
        else
        {
            option.op_type = 1;
            // A pull at the bottom sends op_type 1 with the last message send time held for this
            // category.
            option.op_time = feu.GetLastMsgSendTime(mediator.rightType);
        }
        ReqCurrentTypeMomentMsg(option);
    }

    private void ReqCurrentTypeMomentMsg(game_common.net_msg.MomentRequestUpdateOp option)
    {
        // Only these four categories send a request; any other rightType, such as All, Personal or
        // SingleNotice, falls to default and sends nothing.
        switch (mediator.rightType)
        {
            case MomentRightViewType.FriendCricle:
                feu.MsgReqMomentsInFriends(option);
                break;
            case MomentRightViewType.Attention:
                feu.MsgReqMomentsInAttentions(option);
                break;
            case MomentRightViewType.Find:
                feu.MsgReqMomentsInWorlds(option);
                break;
            case MomentRightViewType.City:
                feu.MsgReqMomentsInCity(option, feu.locationInfo.ToCityMomentInfo());
                break;
            default:
                break;
        }
    }

    private void OnEndDragCallback(bool up)
    {
    }

    private void OnValueChange(int index, MomentItem item)
    {
        // Called for each item the scroll view binds to a data index; the callbacks are reassigned
        // on every rebind.
        item.scrollRt = _scroll.rectTransfrom;
        item.OnNameClickCallback = OnNameClickHandler;
        item.SetInfo(mediator.rightType, index);
        item.headCallback = OnHeadClickHandler;
    }

    private void OnHeadClickHandler(MomentItemData data)
    {
        // Head clicks do nothing in the Personal view or for players on another server; name
        // clicks below have no such checks.
        if (mediator.rightType == MomentRightViewType.Personal)
        {
            return;
        }
        if (data.IsSameServer)
        {
            feu.GetPlayerMomentData(data.playerId, mediator);
        }
    }

    private void OnNameClickHandler(uint playerId)
    {
        feu.GetPlayerMomentData(playerId, mediator);
    }

    public void RefreshView(bool sendMsg)
    {
        // Nothing happens while the view is inactive or when rightType is not a message view, so
        // no request is sent in those cases.
        if (!isActive)
        {
            return;
        }
        if (!MomentUtil.IsMsgView(mediator.rightType))
        {
            return;
        }
        if (sendMsg)
        {
            var option = new MomentRequestUpdateOp();
            option.op_type = 0;
            ReqCurrentTypeMomentMsg(option);
        }
        // The list is cleared before the layout change; if dataMap has no entry, it stays empty
        // until an update event refreshes it.
        _scroll.Clear();
        if (mediator.rightType == MomentRightViewType.SingleNotice)
        {
            // SingleNotice places the list 90 lower (-96 against -6) and makes it 100 shorter (454
            // against 554).
            _scroll.SetPosXAndHeight(SinglePosY, SingleHeight);
        }
        else
        {
            _scroll.SetPosXAndHeight(DefaultPosY, DefaultHeight);
        }
        if (feu.dataMap.ContainsKey(mediator.rightType))
        {
            _scroll.SetData(feu.dataMap[mediator.rightType].count);
        }

    }

}
