/*
 * Holds achievement data built from config tables and from server replies, and tracks tasks whose
 * rewards can be claimed. When the player is created, it rebuilds the config maps and point
 * totals, then sends a request. The reply handler, `UpdateAchieveData`, fills the got-points maps
 * and raises `AchieveUpdate` for the views. Task events keep `listAchievedTask` current, refresh
 * red points in `WndAchieve` and may open the `WndGetAchieve` popup. `SortItemFunc` orders task
 * lists into claimable, unfinished and submitted groups for display.
 */
using System.Collections.Generic;
using System;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class AchieveModel : ModelBase {
	/// <summary>
	/// Achievement ID to points received; every key is rewritten from each server reply.
	/// </summary>
	public Dictionary<int, int> dicGotAchieve = new Dictionary<int, int>();
	/// <summary>
	/// Achievement type to the sum of received points.
	/// </summary>
	public Dictionary<int, int> dicTotalGotAchieve = new Dictionary<int, int>();
	/// <summary>
	/// Achievement ID to the total points its tasks can give.
	/// </summary>
	public Dictionary<int, int> dicTotalAchieve = new Dictionary<int, int>();
	/// <summary>
	/// Task ID to its points.
	/// </summary>
	public Dictionary<int, int> dicTaskAchieve = new Dictionary<int, int>();
	/// <summary>
	/// Achievement type to the total points its tasks can give.
	/// </summary>
	public Dictionary<int, int> dicTaskTotalAchieve = new Dictionary<int, int>();
	public int totalTaskAchieve;
	public int totalGotAchieve;
	/// <summary>
	/// Achievement ID to its task configs, in config order.
	/// </summary>
	public Dictionary<int, List<ConfigTaskconfig>> configAchieveTask = new Dictionary<int, List<ConfigTaskconfig>>();
	/// <summary>
	/// Achievement type to its achievement configs; key 0 is always present after
	/// `InitConfigAchieve`.
	/// </summary>
	public Dictionary<int, List<ConfigAchievement>> configAchieveDic = new Dictionary<int, List<ConfigAchievement>>();
	public Dictionary<int, string> dicAchieveName = new Dictionary<int, string>();
	/// <summary>
	/// Tasks finished on the task side but not yet submitted, which is what the red points and the
	/// claimable group use.
	/// </summary>
	public List<int> listAchievedTask = new List<int>();
	public List<int> listTipTaskId = new List<int>();
	/// <summary>
	/// Last submitted task; `SortItemFunc` places it in the submitted group.
	/// </summary>
	public int removeTaskId;
	int _taskId;
	int _taskAchieve;
	List<string> _task;
	ConfigTaskconfig _taskConfig;
	bool _isCanShowTip;
	/// <summary>
	/// Fetched when this model is constructed, so `TaskModel` must already be obtainable by then.
	/// </summary>
	TaskModel taskModel = ModelManager.Get<TaskModel>();

	public override void Init()
	{
		base.Init();
		EventManager.Regist(EventEnum.selfPlayerCreated, InitAchieveData);
		EventManager.Regist(EventEnum.OnTaskItemFinish, ListenTaskFinish);
		EventManager.Regist(EventEnum.onSceneLoaded, UpdateIsCanShow);
		EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, ListenUpdateTaskAchieved);
		EventManager.Regist(EventEnum.OnTaskSubmitFinish, ListenDeleteTaskAchieved);
		MsgRouter.instance.AddMsgListener<MsgAchievementSubTypeListResponse>(UpdateAchieveData);
	}

	/// <summary>
	/// `ClearConfig` must run first because `InitConfigAchieve` adds key 0 unconditionally. The
	/// request goes out last, after the config totals it is compared against exist.
	/// </summary>
	void InitAchieveData(object obj)
	{
		ClearConfig();
		InitConfigAchieve();
		InitDicAchieveName();
		MsgAchievementSubTypeListRequest();
	}

	void InitDicAchieveName()
	{
		dicAchieveName.Clear();
		int index;
		string name;
		// Each row's first cell is the type index and its second the display name; a repeated
		// index makes `Add` throw.
		var list = StringUtil.FormatStr22DList(ConfigManager.GetConfig<ConfigConstconfig>(1502).ConstList);
		for (int i = 0; i < list.Count; i++)
		{
			index = Convert.ToInt32(list[i][0]);
			name = list[i][1];
			dicAchieveName.Add(index, name);
		}
	}

	void ClearConfig()
	{
		configAchieveDic.Clear();
		configAchieveTask.Clear();
		dicTotalAchieve.Clear();
		dicTaskAchieve.Clear();
		dicTaskTotalAchieve.Clear();
		totalTaskAchieve = 0;
		totalGotAchieve = 0;
	}

	void InitConfigAchieve()
	{
		totalTaskAchieve = 0;
		List<ConfigBase> list = ConfigManager.GetConfigs<ConfigAchievement>();
		ConfigAchievement config;
		// Keeps type 0 present even when no config has that type, which `Count - 1` in
		// `AchieveInfoView` relies on.
		configAchieveDic.Add(0, new List<ConfigAchievement>());
		for (int i = 0; i < list.Count; i++)
		{
			config = list[i] as ConfigAchievement;
			if (!configAchieveDic.ContainsKey(config.AchieveType))
			{
				configAchieveDic.Add(config.AchieveType, new List<ConfigAchievement>());
			}
			configAchieveDic[config.AchieveType].Add(config);
			InitConfigAchieveTask(config.ID, config.AchieveType, config.TaskList);
		}
	}

	/// <summary>
	/// Each row is a task ID and its points. For example, achievement 101 of type 2 with rows
	/// (5001, 10) and (5002, 20) gets two task configs, and adds 30 to `dicTotalAchieve[101]`,
	/// `dicTaskTotalAchieve[2]` and `totalTaskAchieve`. Achievements with no rows get no entry in
	/// either per-ID map.
	/// </summary>
	void InitConfigAchieveTask(int id, int type, string taskStr)
	{
		var taskList = StringUtil.FormatStr22DList(taskStr);
		for (int i = 0; i < taskList.Count; i++)
		{
			_task = taskList[i];
			_taskId = Convert.ToInt32(_task[0]);
			_taskAchieve = Convert.ToInt32(_task[1]);
			if (!configAchieveTask.ContainsKey(id))
			{
				configAchieveTask.Add(id, new List<ConfigTaskconfig>());
			}
			if (!dicTotalAchieve.ContainsKey(id))
			{
				dicTotalAchieve.Add(id, 0);
			}
			// When a task ID appears more than once, the first row's points are kept here, but
			// every row still adds to the totals below.
			if (!dicTaskAchieve.ContainsKey(_taskId))
			{
				dicTaskAchieve.Add(_taskId, _taskAchieve);
			}
			if (!dicTaskTotalAchieve.ContainsKey(type))
			{
				dicTaskTotalAchieve.Add(type, 0);
			}
			_taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(_taskId);
			configAchieveTask[id].Add(_taskConfig);
			totalTaskAchieve += _taskAchieve;
			dicTotalAchieve[id] += _taskAchieve;
			dicTaskTotalAchieve[type] += _taskAchieve;
		}
	}

	void UpdateIsCanShow(object obj)
	{
		_isCanShowTip = true;
	}

	/// <summary>
	/// Non-achievement tasks and tasks unknown to `TaskModel` are ignored. A task is added once,
	/// only when it is finished but not yet submitted. `AchieveTipUpdate` is sent whether or not it
	/// was added.
	/// </summary>
	public void UpdateTaskAchieved(int taskId, bool isShowTip = true)
	{
		if (!TaskConst.IsAchieveTask(taskId))
		{
			return;
		}
		var dic = taskModel.taskItemInfoList.tasks;
		if (!dic.ContainsKey(taskId))
		{
			return;
		}
		if (!listAchievedTask.Contains(taskId) && dic[taskId].IsFinish && !taskModel.IsFinishTask(taskId))
		{
			listAchievedTask.Add(taskId);
			ShowAchieveRewardTip();
			if (isShowTip)
			{
				ShowAchieveTip(taskId);
			}
		}
		EventManager.Send(EventEnum.AchieveTipUpdate);
	}

	public void ShowAchieveTip(int taskId)
	{
		var view = ViewManager.Get<WndGetAchieve>();
		// While the popup is already visible, or before the first `onSceneLoaded`, the task ID is
		// not queued and no tip appears.
		if (!view.IsVisible && _isCanShowTip)
		{
			listTipTaskId.Add(taskId);
			view.IsVisible = true;
		}
	}

	void ShowAchieveRewardTip()
	{
		var view = ViewManager.Get<WndAchieve>();
		// Red points are refreshed only when the achievement window is open.
		if (view.IsVisible)
		{
			view.UpdateShowTipStatus();
		}
	}

	/// <summary>
	/// Claimable tasks come first, then unfinished ones, including tasks with no task info, then
	/// submitted ones; each group is sorted by ascending ID. For example, 7 submitted, 9 claimable,
	/// 5 in progress and 4 claimable give 4, 9, 5, 7. The input list is left unchanged.
	/// </summary>
	public List<ConfigTaskconfig> SortItemFunc(List<ConfigTaskconfig> list)
	{
		List<ConfigTaskconfig> sortList = new List<ConfigTaskconfig>();
		var sortCanGetList = new List<ConfigTaskconfig>();
		var sortNotFinishList = new List<ConfigTaskconfig>();
		var sortFinishList = new List<ConfigTaskconfig>();
		var dic = taskModel.taskItemInfoList.tasks;
		foreach (var item in list)
		{
			var config = item;
			if (taskModel.IsFinishTask(config.ID) || removeTaskId == config.ID)
			{
				sortFinishList.Add(config);
			}
			else if (dic.ContainsKey(config.ID))
			{
				if (dic[config.ID].IsFinish)
				{
					sortCanGetList.Add(config);
				}
				else
				{
					sortNotFinishList.Add(config);
				}
			}
			else
			{
				sortNotFinishList.Add(config);
			}
		}
		sortNotFinishList.Sort((a, b) => a.ID > b.ID ? 1 : -1);
		sortFinishList.Sort((a, b) => a.ID > b.ID ? 1 : -1);
		sortCanGetList.Sort((a, b) => a.ID > b.ID ? 1 : -1);
		foreach (var item in sortCanGetList)
		{
			sortList.Add(item);
		}
		foreach (var item in sortNotFinishList)
		{
			sortList.Add(item);
		}
		foreach (var item in sortFinishList)
		{
			sortList.Add(item);
		}
		return sortList;
	}

	/// <summary>
	/// Linear search returning the first achievement that lists the task; when none does, it logs
	/// and returns 0.
	/// </summary>
	public int GetAchieveIdByTask(int taskId)
	{
		foreach (var item in configAchieveTask)
		{
			foreach (var t in item.Value)
			{
				if (taskId == t.ID)
				{
					return item.Key;
				}
			}
		}
		Debug.LogError("Error Task ID : " + taskId);
		return 0;
	}

	/// <summary>
	/// Linear search over every type; returns 0 after logging when the ID is not found.
	/// </summary>
	public int GetAchieveTypeByAchieve(int achieveId)
	{
		foreach (var item in configAchieveDic)
		{
			foreach (var id in item.Value)
			{
				if (achieveId == id.ID)
				{
					return item.Key;
				}
			}
		}
		Debug.LogError("Error Achieve ID : " + achieveId);
		return 0;
	}

	void ListenTaskFinish(object obj)
	{
		EventManager.Send(EventEnum.AchieveTaskUpdate);
	}

	public void ListenUpdateTaskAchieved(object value)
	{
		// The event payload must be a boxed int task ID, or the cast throws.
		var taskId = (int)value;
		UpdateTaskAchieved(taskId);
	}

	void ListenDeleteTaskAchieved(object value)
	{
		var taskId = (int)value;
		if (!TaskConst.IsAchieveTask(taskId))
		{
			return;
		}
		// On submit, the task leaves the claimable list and is recorded in `removeTaskId`, so
		// `SortItemFunc` groups it as submitted.
		if (listAchievedTask.Contains(taskId))
		{
			removeTaskId = taskId;
			listAchievedTask.Remove(taskId);
			ShowAchieveRewardTip();
		}
		EventManager.Send(EventEnum.AchieveTipUpdate);
	}

	public void UpdateAchieveData(Msg m, BaseConnector connector)
	{
		// Received points are rebuilt from scratch on every reply, so earlier values never
		// accumulate.
		totalGotAchieve = 0;
		dicGotAchieve.Clear();
		dicTotalGotAchieve.Clear();
		AchievementSubTypeData item;
		var config = ConfigManager.GetConfigs<ConfigAchievement>();
		MsgAchievementSubTypeListResponse response = m as MsgAchievementSubTypeListResponse;
		var list = response.point_list;
		// Starts at index 1, so the first config returned gets no zero seed. Server entries are
		// written through the indexer and are added even when they were not seeded.
		for (int i = 1; i < config.Count; i++)
		{
			item = new AchievementSubTypeData();
			item.achieve_id = (config[i] as ConfigAchievement).ID;
			item.achieve_point = 0;
			dicGotAchieve.Add(item.achieve_id, item.achieve_point);
		}
		for (int i = 0; i < list.Count; i++)
		{
			item = list[i];
			dicGotAchieve[item.achieve_id] = item.achieve_point;
			// The overall total sums only the server's entries; seeded zeros add nothing.
			totalGotAchieve += item.achieve_point;
		}

		int t;
		// Groups received points by each achievement's configured type; for example, 10 points on
		// one type-2 achievement and 5 on another give `dicTotalGotAchieve[2]` = 15.
		foreach (var gotEntry in dicGotAchieve)
		{
			t = (ConfigManager.GetConfig<ConfigAchievement>(gotEntry.Key)).AchieveType;
			if (!dicTotalGotAchieve.ContainsKey(t))
			{
				dicTotalGotAchieve.Add(t, 0);
			}
			dicTotalGotAchieve[t] += gotEntry.Value;
		}
		EventManager.Send(EventEnum.AchieveUpdate);
	}
	/// <summary>
	/// Msgs the achievement sub type list request.
	/// </summary>
	public void MsgAchievementSubTypeListRequest()
	{
		MsgAchievementSubTypeListRequest msg = new MsgAchievementSubTypeListRequest();
		NetManager.SendMsg(msg);
	}
}
