/*
 * Builds the NPC dialog buttons for the weekly task chain and wires each button to a task, guild,
 * team, bag or dungeon request. Button lists are plain TalkData entries whose click callbacks run
 * later, so most callbacks re-read the current chain task from TaskModel, while the submit button
 * keeps the task it saw when it was built. Accept and quick-finish buttons go to npc 127, either
 * appended to an open dialog through the NeedDaymicCreateNPCBtn event or shown directly. Submit
 * and fight buttons go to whichever npc id the caller passes. Several windows open after a short
 * TimerManager delay instead of immediately.
 */
using System.Collections.Generic;
using game_common.net_msg;
using UnityEngine;

public class TaskNpcTalk
{
	/// <summary>
	/// Must be called before OnNeedCreateBtn can fire; nothing in this class calls it.
	/// </summary>
	public void RegisterEvent()
	{
		EventManager.Regist(EventEnum.NeedDaymicCreateNPCBtn, OnNeedCreateBtn);
	}

	public void OnNeedCreateBtn(object data)
	{
		// The event payload must be a boxed int or the cast throws; ids other than 127 add
		// nothing.
		int npcId = (int)data;
		if (npcId == 127)
		{
			CreateWeekTaskLinkBtn();
		}
	}

	private void CreateWeekTaskLinkBtn()
	{
		var instance = UIManager.Instance;
		WndNpcTalk wndIntance = instance.GetWndIntance<WndNpcTalk>();
		wndIntance.AddDynamicBtnInfo(GetAcceptWeekTaskLinkTalkDataList());
	}

	public void ShowAcceptWeekTaskLinkNpcWnd()
	{
		var instance = UIManager.Instance;
		WndNpcTalk wndIntance = instance.GetWndIntance<WndNpcTalk>();
		wndIntance.ShowNpcTalkByNpcID(127, GetAcceptWeekTaskLinkTalkDataList(), false);
	}

	public void ShowQuickFinishWeekTaskWnd()
	{
		List<TalkData> quickDataList = GetQuickFinishWeekTaskLink();
		// The list and its costs are computed now, but the window opens 0.2 s later with word 503
		// as extra text.
		TimerManager.Regist(0.2f, delegate
		{
			UIManager.Instance.GetWndIntance<WndNpcTalk>().ShowNpcTalkByNpcID(127, quickDataList, false, LanguageManager.GetWord(503));
		});
	}

	/// <summary>
	/// The first button checks guild membership before eligibility, so a player outside a guild is
	/// only offered the guild window and no request is sent; the second button just shows an info
	/// popup.
	/// </summary>
	private List<TalkData> GetAcceptWeekTaskLinkTalkDataList()
	{
		List<TalkData> list = new List<TalkData>();
		TalkData talkData = new TalkData();
		talkData.name = LanguageManager.GetWord(1002111);
		talkData.clickCallBack = delegate
		{
			if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
			{
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000512), delegate
				{
					ViewManager.Get<WndGuild>().IsVisible = true;
				}, null);
			}
			else if (TaskUtil.IsCanAcceptWeekTaskLink())
			{
				taskModel.OnMsgRequestGetWeekTask();
			}
		};
		list.Add(talkData);
		TalkData talkData2 = new TalkData();
		talkData2.name = LanguageManager.GetWord(1002112);
		talkData2.clickCallBack = delegate
		{
            UIManager.Instance.GetWndIntance<WndPopup>().Show(LanguageManager.GetWord(1002112), LanguageManager.GetWord(501), false);
		};
		list.Add(talkData2);
		return list;
	}

	private List<TalkData> GetQuickFinishWeekTaskLink()
	{
		// Cost rises by 10 every 20 rings: rings 1 to 20 give 60, ring 21 gives 60 +
		// floor(20/20)*10 = 70, ring 41 gives 80; the second option is five times that, e.g. 350
		// at ring 21.
		int firstCost = 60 + (int)Mathf.Floor((taskModel.weekTaskLinkRing - 1) / 20f) * 10;
		int secondCost = firstCost * 5;
		List<TalkData> list = new List<TalkData>();
		TalkData talkData = new TalkData();
		talkData.name = string.Format(LanguageManager.GetWord(2025), firstCost);
		talkData.clickCallBack = delegate
		{
			// The finish request is sent only when this check returns false; the 1 here and 2
			// below tell the server which cost option was clicked.
			if (!TaskUtil.IsCanDoWeekTaskLinkAndGiveTips())
			{
				taskModel.RequestFinishTask(taskModel.taskItemInfoList.CurWeekTasLinkTask.taskId, 1);
			}
		};
		list.Add(talkData);
		TalkData talkData2 = new TalkData();
		talkData2.name = string.Format(LanguageManager.GetWord(2026), secondCost);
		talkData2.clickCallBack = delegate
		{
			if (!TaskUtil.IsCanDoWeekTaskLinkAndGiveTips())
			{
				taskModel.RequestFinishTask(taskModel.taskItemInfoList.CurWeekTasLinkTask.taskId, 2);
			}
		};
		list.Add(talkData2);
		return list;
	}

	public void CreateSubmitItemBtn(int npcID)
	{
		List<TalkData> list = new List<TalkData>();
		// Read once when the button is built, so the callback submits against this task even if
		// the current one changes later.
		TaskItemInfo info = taskModel.taskItemInfoList.CurWeekTasLinkTask;
		TalkData talkData = new TalkData();
		talkData.name = LanguageManager.GetWord(1002113);
		talkData.clickCallBack = delegate
		{
			if (!TaskUtil.IsCanDoWeekTaskLinkAndGiveTips())
			{
				int bigItemType = info.deployItemInfo.param1;
				bool hasHighQuality = false;
				bool isSelectable = false;
				List<ItemInfo> itemsByBigType = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemType);
				ConfigBigtypeitem config = ConfigManager.GetConfig<ConfigBigtypeitem>(bigItemType);
				if (config != null)
				{
					// A missing config leaves isSelectable false, so only the bag contents decide
					// the path.
					isSelectable = config.IsSelected == 1;
				}
				for (int i = 0; i < itemsByBigType.Count; i++)
				{
					ItemInfo itemInfo = itemsByBigType[i];
					bool isHighQuality = itemInfo.IsHighQuality;
					if (isHighQuality)
					{
						hasHighQuality = true;
						break;
					}
				}
				// Any high-quality item or a selectable big type leads to the manual picker;
				// otherwise items are handed in automatically by big type.
				if (hasHighQuality || isSelectable)
				{
					WeekTaskLinkSubmitRareItem();
				}
				else
				{
					NormalSubmitItem();
				}
			}
		};
		list.Add(talkData);
		TimerManager.Regist(0.3f, delegate
		{
			UIManager.Instance.GetWndIntance<WndNpcTalk>().ShowNpcTalkByNpcID(npcID, list);
		});
	}

	private void NormalSubmitItem()
	{
		TaskItemInfo info = taskModel.taskItemInfoList.CurWeekTasLinkTask;
		// param4 names an optional talk config; without one the hand-in is sent at once, with one
		// it is sent only from the talk window's callback.
		ConfigNpctalkconfig config = ConfigManager.GetConfig<ConfigNpctalkconfig>(info.deployItemInfo.param4);
		if (config == null)
		{
			taskModel.OnMsgRequestHandInItemByBigType(TaskUtil.GetSubmitBigItemTypeReqInfoList(info));
		}
		else
		{
			WndTaskTalk wndIntance = UIManager.Instance.GetWndIntance<WndTaskTalk>();
			int isSkip = config.IsSkip;
			string talkSections = config.TalkSections;
			wndIntance.Show(isSkip, talkSections, delegate
			{
				taskModel.OnMsgRequestHandInItemByBigType(TaskUtil.GetSubmitBigItemTypeReqInfoList(info));
			});
		}
	}

	private void WeekTaskLinkSubmitRareItem()
	{
		TaskItemInfo info = taskModel.taskItemInfoList.CurWeekTasLinkTask;
		int bigItemType = info.deployItemInfo.param1;
		List<ItemInfo> itemsByBigType = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemType);
		// With no matching items nothing is shown and nothing is sent.
		if (itemsByBigType.Count > 0)
		{
			string tipsWord = LanguageManager.GetWord(1000387);
			List<ItemInfo> selectedItemInfoList = itemsByBigType;
			int maxSelectCount = 1;
            WndSelectItemView.Show(tipsWord, selectedItemInfoList, maxSelectCount, delegate(List<ItemInfo> infoList)
            {
                // An empty selection shows a tip and sends no request.
                if(infoList.Count == 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000266));
                    return;
                }
                // Each picked item is sent as one unit with its bind flag as 0 or 1 and its bag
                // type and slot, all under a single big-type entry.
                List<SDropItemInfo> list = new List<SDropItemInfo>();
                for (int i = 0; i < infoList.Count; i++)
                {
                    SDropItemInfo item = new SDropItemInfo();
                    item.item_id = infoList[i].templateId;
                    item.item_num = 1;
                    item.is_bind = ((!infoList[i].isBind) ? 0 : 1);
                    item.bag_type = infoList[i].roomType;
                    item.bag_index = infoList[i].slot;
                    list.Add(item);
                }
                List<SBigTypeItemInfo> bigTypeItems = new List<SBigTypeItemInfo>();
                SBigTypeItemInfo bigTypeItem = new SBigTypeItemInfo();
                bigTypeItem.big_type_itemId = bigItemType;
                bigTypeItem.items = list;
                bigTypeItems.Add(bigTypeItem);
                taskModel.OnMsgRequestHandInItem(bigTypeItems);
            });
		}
	}

	/// <summary>
	/// Offers fight, quick finish and guild help; quick finish adds its own 0.2 s delay on top of
	/// this one.
	/// </summary>
	public void CreateFightBtn(int npcID)
	{
		List<TalkData> talkDataList = new List<TalkData>();
		TalkData talkData = new TalkData();
		talkData.name = LanguageManager.GetWord(1002114);
		talkData.clickCallBack = delegate
		{
			WeekTaskLinkTaskStartFight();
		};
		talkDataList.Add(talkData);
		TalkData talkData2 = new TalkData();
		talkData2.name = LanguageManager.GetWord(1002031);
		talkData2.clickCallBack = delegate
		{
			ShowQuickFinishWeekTaskWnd();
		};
		talkDataList.Add(talkData2);
		TalkData talkData3 = new TalkData();
		talkData3.name = LanguageManager.GetWord(1002115);
		talkData3.clickCallBack = delegate
		{
			WeekTaskLinkTaskGuildHelp();
		};
		talkDataList.Add(talkData3);
		TimerManager.Regist(0.3f, delegate
		{
			UIManager.Instance.GetWndIntance<WndNpcTalk>().ShowNpcTalkByNpcID(npcID, talkDataList);
		});
	}

	private void WeekTaskLinkTaskStartFight()
	{
		if (!TaskUtil.IsCanDoWeekTaskLinkAndGiveTips())
		{
			TaskItemInfo curWeekTasLinkTask = taskModel.taskItemInfoList.CurWeekTasLinkTask;
			if (curWeekTasLinkTask != null)
			{
				DeployItemInfo deployItemInfo = curWeekTasLinkTask.deployItemInfo;
				if (deployItemInfo != null)
				{
					int type = deployItemInfo.type;
					DungeonModel dungeonModel = ModelManager.Get<DungeonModel>();
					// Type 68 takes the dungeon id from param1 and type 1 from param3; any other
					// type, or a null deploy info, does nothing.
					switch (type)
					{
					case 68:
						dungeonModel.RequestEnterCopy(deployItemInfo.param1);
						break;
					case 1:
						dungeonModel.RequestEnterCopy(deployItemInfo.param3);
						break;
					}
				}
			}
			else
			{
				Log.LogError("click WeekTaskLinkTaskStartFight but the weekTaskLink is null!!!");
			}
		}
	}

	private void WeekTaskLinkTaskGuildHelp()
	{
		TaskItemInfo taskItemInfo = taskModel.taskItemInfoList.CurWeekTasLinkTask;
		List<int> list = new List<int>();
		if (taskItemInfo != null)
		{
			list.Add(taskItemInfo.taskId);
			// Outside a guild only a confirm offering the guild window appears, with Cancel as the
			// tick type.
			if (!ModelManager.Get<GuildModel>().IsInGuildByGuildId())
			{
				var instance = UIManager.Instance;
				WndCommonConfirm wndCommonConfirm = instance.ShowWnd<WndCommonConfirm>();
                wndCommonConfirm.SetInfo(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1000079), delegate()
                {
                    var wnd = ViewManager.Get<WndGuild>();
                    wnd.IsVisible = true;
                }, null, 0, 0, ConfirmTickType.Cancel);
			}
			else
			{
				if (teamModel.IsInTeam())
				{
					ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest(1, list, new List<string>(), 4, 0, 1);
				}
				else
				{
					// The help message goes out 0.5 s after the team request without waiting for a
					// reply, so it is sent whether or not a team was formed.
					teamModel.ReqCreateTeam();
					TimerManager.Regist(0.5f, delegate
					{
						ModelManager.Get<TaskHelpModel>().OnMsgFuncChatRequest(1, list, new List<string>(), 4, 0, 1);
					});
				}
			}
		}
		else
		{
			Log.LogError("click WeekTaskLinkTaskGuildHelp but the weekTaskLink is null!!!");
		}
	}

	/// <summary>
	/// Looked up from ModelManager on every access rather than cached.
	/// </summary>
	private TaskModel taskModel
	{
		get
		{
			return ModelManager.Get<TaskModel>();
		}
	}

	private TeamModel teamModel
	{
		get
		{
			return ModelManager.Get<TeamModel>();
		}
	}
}
