/*
 * Shows the idols, fans or notices list for the mediator's current right-panel type in a recycling
 * GridScroller. RefreshView can first request fresh data from the model; it then clears the
 * scroller and sets the item count from the matching model list. OnScrollChange binds each
 * recycled row through a setter chosen by type. While the view is visible it listens for moment
 * updates. An update either reloads the count with the scroll position kept, or switches the
 * mediator to a single-notice view.
 */
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using UnityEngine;

public class MomentListView : BaseMonmentView
{
	private GridScroller _gridScroll;
	private List<PlayerMomentSimplifyData> _playerDataList;
	private List<PlayerMomentNoticeData> _noticeDataList;
	private GameObject _itemGo;
	private GameObject _gridGo;
	protected override void InitView()
	{
		base.InitView();
		_gridGo = GetGameObject("scroll/grid");
		_itemGo = GetGameObject("item");
		_itemGo.SetActive(false);
		// Only Idols, Fans and Notices get setters, matching the types for which UpdateScroll
		// produces a nonzero count.
		DataSetterDic = new Dictionary<MomentRightViewType, Action<int, MomentMsgAndRoleItem>>();
		DataSetterDic.Add(MomentRightViewType.Idols, IdolDataSetter);
		DataSetterDic.Add(MomentRightViewType.Fans, FanDataSetter);
		DataSetterDic.Add(MomentRightViewType.Notices, NoticeDataSetter);
		InitGridScroller();
	}

	public void RefreshView(bool sendMsg)
	{
		// Does nothing while the view is hidden or when the right panel is not a list type.
		if (!isActive)
		{
			return;
		}
		if (!MomentUtil.IsListView(mediator.rightType))
		{
			return;
		}
		ResetView(sendMsg);

	}

	private void ResetView(bool sendMsg)
	{
		if (sendMsg)
		{
			SendReq();
		}
		// The request is not awaited; the grid is cleared and refilled from whatever the model
		// holds now.
		_gridScroll.Clear();
		UpdateScroll(false);
	}

	private void SendReq()
	{
		switch (mediator.rightType)
		{
			case MomentRightViewType.Idols:
				feu.MsgReqMomentAttentionList();
				break;
			case MomentRightViewType.Fans:
				feu.MsgReqMomentFansList();
				break;
			case MomentRightViewType.Notices:
				feu.MsgReqMomentsUpdateList();
				break;
			default:
				break;
		}
	}

	/// <summary>
	/// Caches the model's list reference for the setters and pushes its count. Other types leave
	/// count at 0, which empties the grid.
	/// </summary>
	private void UpdateScroll(bool savePos)
	{
		int count = 0;
		switch (mediator.rightType)
		{
			case MomentRightViewType.Notices:
				_noticeDataList = feu.noticeList;
				count = _noticeDataList.Count;
				break;
			case MomentRightViewType.Fans:
				_playerDataList = feu.fansList;
				count = _playerDataList.Count;
				break;
			case MomentRightViewType.Idols:
				_playerDataList = feu.idolsList;
				count = _playerDataList.Count;
				break;
			default:
				break;
		}
		_gridScroll.UpdateItemCount(count, savePos, false);
	}

	private void InitGridScroller()
	{
		_gridScroll = UGUITools.AddMissingComponent<GridScroller>(GetGameObject("scroll"));
		_gridScroll.MoveType = UIPageViewScrollType.Vertical;
		_gridScroll._itemPrefab = _itemGo;
		_gridScroll._grid = _gridGo.GetComponent<RectTransform>();
		_gridScroll.Init(OnScrollChange);
	}

	protected override void OnVisible()
	{
		base.OnVisible();
		// The listener is removed in OnInvisible, so updates are handled only while the view is
		// shown.
		EventManager.Regist(EventEnum.OnMomentsUpdate, OnMomentUpdate);
	}

	protected override void OnInvisible()
	{
		base.OnInvisible();
		EventManager.UnRegist(EventEnum.OnMomentsUpdate, OnMomentUpdate);
	}

	private void OnMomentUpdate(object obj)
	{
		// The event object is cast to MomentRightViewType, so senders must pass that enum. A
		// SingleNotice payload while notices are shown switches the mediator to the single-notice
		// panel with the button column on the left, instead of refreshing the list.
		if (mediator.rightType == MomentRightViewType.Notices && ((MomentRightViewType)obj == MomentRightViewType.SingleNotice))
		{
			mediator.rightType = MomentRightViewType.SingleNotice;
			mediator.leftType = MomentLeftViewType.Buttons;
			return;
		}
		UpdateScroll(true);
	}

	/// <summary>
	/// One item view per recycled row transform, created the first time that transform is seen and
	/// reused afterwards.
	/// </summary>
	private Dictionary<Transform, MomentMsgAndRoleItem> _showItemDic = new Dictionary<Transform, MomentMsgAndRoleItem>();

	private void OnScrollChange(Transform trans, int index)
	{
		MomentMsgAndRoleItem item;
		if (!_showItemDic.ContainsKey(trans))
		{
			item = new MomentMsgAndRoleItem();
			item.mediator = mediator;
			item.gameObject = trans.gameObject;
			_showItemDic.Add(trans, item);
		}

		item = _showItemDic[trans];
		// The setter is picked by the current right type, and index points into the list that
		// UpdateScroll cached.
		DataSetterDic[mediator.rightType](index, item);
	}

	private Dictionary<MomentRightViewType, Action<int, MomentMsgAndRoleItem>> DataSetterDic = new Dictionary<MomentRightViewType, Action<int, MomentMsgAndRoleItem>>();

	private void FanDataSetter(int index, MomentMsgAndRoleItem item)
	{
		item.type = MomentMsgType.Fans;
		item.SetInfo(_playerDataList[index]);
	}

	private void IdolDataSetter(int index, MomentMsgAndRoleItem item)
	{
		item.type = MomentMsgType.Idols;
		item.SetInfo(_playerDataList[index]);
	}

	private void NoticeDataSetter(int index, MomentMsgAndRoleItem item)
	{
		item.type = MomentMsgType.Notice;
		item.SetInfo(_noticeDataList[index]);
	}
}
