/*
 * Tracks the player's career advancement (transfer) and reads its level, stage, state and light
 * ids from RoleModel's self player. Matching ConfigCareertransfer rows are found by career, sex,
 * transfer level and stage, and give the stage task lists and attribute bonuses. Task progress is
 * read from TaskModel, while the lighting costs come from ConfigCareertransferinfo rows checked
 * against bag counts. Light and spend requests go to the server, and their responses and task
 * events are turned into EventManager events. Init must run first, because it registers those
 * listeners.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;

public class TransferModel : ModelBase
{
	/// <summary>
	/// Transfer level used for the luck-lighting rows; TRANSFER_FIVE_LEVEL is the level used for
	/// the soul-lighting rows.
	/// </summary>
	public static int TRANSFER_FOUR_LEVEL = 4;

	public static int TRANSFER_FIVE_LEVEL = 5;

	// career_transfer.state of a finished advancement (CurTransferLv counts the level then).
	public static int TRANSFER_COMPLETE = 3;

	// The single round of tier four.
	public static int TRANSFER_ONE_ROUND = 1;

	// Above every stage, as GetAllAttValues' default, so all stages count.
	public static int MAX_STAGE = 100;

	/// <summary>
	/// Compared in OnTaskSubmitFinish and cleared on role change.
	/// </summary>
	public int LastFinishTaskId;

	/// <summary>
	/// Level 4 with state 3 gives 4, level 4 in any other state gives 3, and level 0 gives 0.
	/// TransferState is read only when TransferLevel is above 0, and that can only happen when the
	/// whole player chain exists.
	/// </summary>
	public int CurTransferLv
	{
		get
		{
			if (TransferLevel > 0)
			{
				if (TransferState == 3)
				{
					return TransferLevel;
				}
				return TransferLevel - 1;
			}
			return 0;
		}
	}

	public int TransferLevel
	{
		get
		{
			if (ModelManager.Get<RoleModel>().SelfScenePlayer != null && ModelManager.Get<RoleModel>().SelfScenePlayer.player != null && ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer != null)
			{
				return (int)ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer.transfer_level;
			}
			return 0;
		}
	}

	/// <summary>
	/// Unlike TransferLevel, these two read without null checks, so callers need a self player that
	/// has career_transfer.
	/// </summary>
	public int TransferStage => (int)ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer.transfer_phase;

	public int TransferState => (int)ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer.state;

	/// <summary>
	/// Returns an empty list when light_id is null, so IsLighted can always call Contains.
	/// </summary>
	public List<uint> LightIds
	{
		get
		{
			if (ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer.light_id == null)
			{
				return new List<uint>();
			}
			return ModelManager.Get<RoleModel>().SelfScenePlayer.player.career_transfer.light_id;
		}
	}

	/// <summary>
	/// Registers the message and task listeners; without this call, no server responses or task
	/// updates reach the career-transfer events.
	/// </summary>
	public override void Init()
	{
		base.Init();
		InitEvent();
	}

	private void InitEvent()
	{
		MsgRouter.instance.AddMsgListener<MsgResponseTransferSuccess>(MsgResponseTransferSuccess);
		MsgRouter.instance.AddMsgListener<MsgResponseTransferLight>(MsgResponseTransferLight);
		EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, OnTaskItemInfoUpdate);
		EventManager.Regist(EventEnum.OnTaskSubmitFinish, OnTaskSubmitFinish);
	}

	public void MsgRequestSpendTransfer()
	{
		MsgRequestSpendTransfer msgRequestSpendTransfer = new MsgRequestSpendTransfer();
		NetManager.SendMsg(msgRequestSpendTransfer);
	}

	public void MsgResponseTransferSuccess(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
		EventManager.Send(EventEnum.OnCareerTransferSuc);
	}

	public void MsgRequestTransferLight(int id)
	{
		MsgRequestTransferLight msgRequestTransferLight = new MsgRequestTransferLight();
		msgRequestTransferLight.light_id = (uint)id;
		NetManager.SendMsg(msgRequestTransferLight);
	}

	private void MsgResponseTransferLight(ProtoBuf.Net.Msg msg, BaseConnector connector)
	{
		EventManager.Send(EventEnum.OnCareerTransferLightSuc);
	}

	/// <summary>
	/// obj must be a boxed int task id, or the cast throws. When the task is a career-transfer task
	/// and its state is 4, the tip is switched on.
	/// </summary>
	private void OnTaskItemInfoUpdate(object obj)
	{
		int taskId = (int)obj;
		if (TaskConst.IsCareerTransferTask(taskId))
		{
			ModelManager.Get<TaskModel>().taskItemInfoList.tasks.TryGetValue(taskId, out var value);
			if (value != null && value.TaskState == 4)
			{
				EventManager.Send(EventEnum.OnCareerTransferTipUpdate, true);
			}
		}
	}

	/// <summary>
	/// Switches the tip off only when the submitted task is LastFinishTaskId.
	/// </summary>
	private void OnTaskSubmitFinish(object obj)
	{
		int taskId = (int)obj;
		if (LastFinishTaskId == taskId)
		{
			EventManager.Send(EventEnum.OnCareerTransferTipUpdate, false);
		}
	}

	public override void ClearOnChangeRole()
	{
		base.ClearOnChangeRole();
		LastFinishTaskId = 0;
	}

	/// <summary>
	/// Compares with CurTransferLv, so a level counts only once its state is complete; e.g. level 4
	/// in progress gives 3, and ctLv 4 returns false.
	/// </summary>
	public bool IsCareerTransferFinish(int ctLv)
	{
		if (CurTransferLv < ctLv)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// The checks run in order: no self player or no current task gives false, state 4 gives true,
	/// deploy type 171 uses the luck check, 172 uses the soul check, and anything else gives false.
	/// The dictionary indexer finds the key because GetCurTaskId only returns ids that tasks
	/// contains.
	/// </summary>
	public bool IsCareerTransferCanDo()
	{
		if (ModelManager.Get<RoleModel>().SelfScenePlayer == null)
		{
			return false;
		}
		int curTaskId = GetCurTaskId();
		if (curTaskId == 0)
		{
			return false;
		}
		TaskItemInfo taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[curTaskId];
		if (taskItemInfo.TaskState == 4)
		{
			return true;
		}
		if (taskItemInfo.deployItemInfo.type == 171)
		{
			return IsHaveLuckCanLight();
		}
		if (taskItemInfo.deployItemInfo.type == 172)
		{
			return IsHaveSoulCanLight();
		}
		return false;
	}

	public bool IsCareerTransferTaskFinish()
	{
		if (ModelManager.Get<RoleModel>().SelfScenePlayer == null)
		{
			return false;
		}
		int curTaskId = GetCurTaskId();
		if (curTaskId == 0)
		{
			return false;
		}
		return ModelManager.Get<TaskModel>().taskItemInfoList.tasks[curTaskId].TaskState == 4;
	}

	/// <summary>
	/// Returns the first task of the current stage's list that the task model holds, or 0. A
	/// missing config also gives 0.
	/// </summary>
	public int GetCurTaskId()
	{
		int result = 0;
		if (TransferLevel > 0)
		{
			ConfigCareertransfer transferData = GetTransferData(TransferLevel, TransferStage);
			if (transferData != null && transferData.TaskList != null)
			{
				// The config list order decides: the first listed task that the model holds wins.
				for (int i = 0; i < transferData.TaskList.Count; i++)
				{
					if (ModelManager.Get<TaskModel>().taskItemInfoList.tasks.ContainsKey(transferData.TaskList[i]))
					{
						result = transferData.TaskList[i];
						break;
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Returns the last id in the current stage's task list, or 0 when there is no config or the
	/// list is empty.
	/// </summary>
	public int GetStageLastTask()
	{
		int result = 0;
		ConfigCareertransfer transferData = GetTransferData(TransferLevel, TransferStage);
		if (transferData != null && transferData.TaskList.Count > 0)
		{
			result = transferData.TaskList[transferData.TaskList.Count - 1];
		}
		return result;
	}

	/// <summary>
	/// Returns the highest Stage among rows for the player's career, sex and tLevel, or 0 when no
	/// row matches.
	/// </summary>
	public int GetMaxStage(int tLevel)
	{
		int maxStage = 0;
		int career = ModelManager.Get<RoleModel>().SelfScenePlayer.player.career;
		int sex = ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex;
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransfer>();
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransfer configCareertransfer = configs[i] as ConfigCareertransfer;
			if (configCareertransfer.CareerId == career && configCareertransfer.Sex == sex && configCareertransfer.TransferNum == tLevel && configCareertransfer.Stage > maxStage)
			{
				maxStage = configCareertransfer.Stage;
			}
		}
		return maxStage;
	}

	/// <summary>
	/// The loop does not break, so if several rows match, the last one wins; null if none match.
	/// </summary>
	public ConfigCareertransfer GetTransferData(int tLevel, int stage = 1)
	{
		ConfigCareertransfer result = null;
		int career = ModelManager.Get<RoleModel>().SelfScenePlayer.player.career;
		int sex = ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex;
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransfer>();
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransfer configCareertransfer = configs[i] as ConfigCareertransfer;
			if (configCareertransfer.CareerId == career && configCareertransfer.Sex == sex && configCareertransfer.TransferNum == tLevel && configCareertransfer.Stage == stage)
			{
				result = configCareertransfer;
			}
		}
		return result;
	}

	/// <summary>
	/// Sums the [id, value] attribute pairs over every matching row with Stage below stage. For
	/// example, stages 1–3 giving attribute 5 values 10, 20 and 30 sum to 30 when stage is 3.
	/// </summary>
	public Dictionary<int, int> GetAllAttValues(int tLevel, int stage = 100)
	{
		Dictionary<int, int> attValues = new Dictionary<int, int>();
		int career = ModelManager.Get<RoleModel>().SelfScenePlayer.player.career;
		int sex = ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex;
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransfer>();
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransfer configCareertransfer = configs[i] as ConfigCareertransfer;
			if (configCareertransfer.CareerId != career || configCareertransfer.Sex != sex || configCareertransfer.TransferNum != tLevel || configCareertransfer.Stage >= stage)
			{
				continue;
			}
			for (int j = 0; j < configCareertransfer.AttriList.Count; j++)
			{
				int attrId = configCareertransfer.AttriList[j][0];
				int attrValue = configCareertransfer.AttriList[j][1];
				if (attValues.ContainsKey(attrId))
				{
					attValues[attrId] += attrValue;
				}
				else
				{
					attValues.Add(attrId, attrValue);
				}
			}
		}
		return attValues;
	}

	/// <summary>
	/// Covers a single stage row, and repeated ids within it are summed; the row must exist,
	/// because transferData is used without a null check.
	/// </summary>
	public Dictionary<int, int> GetCurStageAttValues(int tLevel, int stage)
	{
		Dictionary<int, int> attValues = new Dictionary<int, int>();
		ConfigCareertransfer transferData = GetTransferData(tLevel, stage);
		for (int i = 0; i < transferData.AttriList.Count; i++)
		{
			int attrId = transferData.AttriList[i][0];
			int attrValue = transferData.AttriList[i][1];
			if (attValues.ContainsKey(attrId))
			{
				attValues[attrId] += attrValue;
			}
			else
			{
				attValues.Add(attrId, attrValue);
			}
		}
		return attValues;
	}

	/// <summary>
	/// Checks membership in the current stage's task list; a missing config or list gives false.
	/// </summary>
	public bool IsCareerTransferTask(int taskId)
	{
		ConfigCareertransfer transferData = GetTransferData(TransferLevel, TransferStage);
		if (transferData == null)
		{
			return false;
		}
		if (transferData.TaskList == null)
		{
			return false;
		}
		if (transferData.TaskList.Contains(taskId))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Takes OpenLevel from the first row of the table, or 150 when the table has no rows.
	/// </summary>
	public static int GetTransferOpenLv()
	{
		int result = 150;
		int career = ModelManager.Get<RoleModel>().SelfScenePlayer.player.career;
		int sex = ModelManager.Get<RoleModel>().SelfScenePlayer.player.sex;
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransfer>();
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransfer configCareertransfer = configs[i] as ConfigCareertransfer;
			result = configCareertransfer.OpenLevel;
			break;
		}
		return result;
	}

	public bool IsLighted(int id)
	{
		return LightIds.Contains((uint)id);
	}

	/// <summary>
	/// The count of lit level-four round-1 rows is used as the index of the next row to light, so
	/// rows are expected to be lit in table order. For example, with 2 of 5 lit, row 2's first Cost
	/// pair [itemId, count] must be covered by the bag. When all rows are lit, the result is false.
	/// </summary>
	public bool IsHaveLuckCanLight()
	{
		List<ConfigCareertransferinfo> transferDatasByRounds = GetTransferDatasByRounds(TRANSFER_FOUR_LEVEL, 1);
		int transferLuckLightNum = GetTransferLuckLightNum();
		if (transferLuckLightNum < transferDatasByRounds.Count)
		{
			int itemId = transferDatasByRounds[transferLuckLightNum].Cost[0][0];
			int costCount = transferDatasByRounds[transferLuckLightNum].Cost[0][1];
			int ownCount = BagModel.NumOwn(itemId);
			return ownCount >= costCount;
		}
		return false;
	}

	/// <summary>
	/// The round comes from the current task's deploy param1, and only tasks with deploy type 172
	/// are checked; after that, the rule matches the luck check for level five.
	/// </summary>
	public bool IsHaveSoulCanLight()
	{
		int curTaskId = GetCurTaskId();
		if (curTaskId == 0)
		{
			return false;
		}
		TaskItemInfo taskItemInfo = ModelManager.Get<TaskModel>().taskItemInfoList.tasks[curTaskId];
		if (taskItemInfo.deployItemInfo.type != 172)
		{
			return false;
		}
		int param = taskItemInfo.deployItemInfo.param1;
		List<ConfigCareertransferinfo> transferDatasByRounds = GetTransferDatasByRounds(TRANSFER_FIVE_LEVEL, param);
		int transferSoulLightNum = GetTransferSoulLightNum(param);
		if (transferSoulLightNum < transferDatasByRounds.Count)
		{
			int itemId = transferDatasByRounds[transferSoulLightNum].Cost[0][0];
			int costCount = transferDatasByRounds[transferSoulLightNum].Cost[0][1];
			int ownCount = BagModel.NumOwn(itemId);
			return ownCount >= costCount;
		}
		return false;
	}

	/// <summary>
	/// Counts the level-four round-1 rows whose ID appears in LightIds.
	/// </summary>
	public int GetTransferLuckLightNum()
	{
		int litCount = 0;
		List<ConfigCareertransferinfo> transferDatasByRounds = GetTransferDatasByRounds(TRANSFER_FOUR_LEVEL, 1);
		for (int i = 0; i < transferDatasByRounds.Count; i++)
		{
			if (IsLighted(transferDatasByRounds[i].ID))
			{
				litCount++;
			}
		}
		return litCount;
	}

	public int GetTransferSoulLightNum(int round)
	{
		int litCount = 0;
		List<ConfigCareertransferinfo> transferDatasByRounds = GetTransferDatasByRounds(TRANSFER_FIVE_LEVEL, round);
		for (int i = 0; i < transferDatasByRounds.Count; i++)
		{
			if (IsLighted(transferDatasByRounds[i].ID))
			{
				litCount++;
			}
		}
		return litCount;
	}

	/// <summary>
	/// Returns the first row matching the level, round and Order, or null.
	/// </summary>
	public ConfigCareertransferinfo GetCareerTransferData(int transferLv, int round, int index)
	{
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransferinfo>();
		ConfigCareertransferinfo result = null;
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransferinfo configCareertransferinfo = configs[i] as ConfigCareertransferinfo;
			if (configCareertransferinfo.TransferNum == transferLv && configCareertransferinfo.Round == round && configCareertransferinfo.Order == index)
			{
				result = configCareertransferinfo;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Keeps table order, and the lit-count indexing in the light checks depends on that order.
	/// </summary>
	public List<ConfigCareertransferinfo> GetTransferDatasByRounds(int transferLv, int round)
	{
		List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigCareertransferinfo>();
		List<ConfigCareertransferinfo> list = new List<ConfigCareertransferinfo>();
		for (int i = 0; i < configs.Count; i++)
		{
			ConfigCareertransferinfo configCareertransferinfo = configs[i] as ConfigCareertransferinfo;
			if (configCareertransferinfo.TransferNum == transferLv && configCareertransferinfo.Round == round)
			{
				list.Add(configCareertransferinfo);
			}
		}
		return list;
	}

	/// <summary>
	/// Maps 1–9 to language-table words; any other number returns no text.
	/// </summary>
	public static string GetChineseNum(int num)
	{
		string result = "";
		switch (num)
		{
		case 1:
			result = LanguageManager.GetWord(1001708);
			break;
		case 2:
			result = LanguageManager.GetWord(1001709);
			break;
		case 3:
			result = LanguageManager.GetWord(1001710);
			break;
		case 4:
			result = LanguageManager.GetWord(1001711);
			break;
		case 5:
			result = LanguageManager.GetWord(1002061);
			break;
		case 6:
			result = LanguageManager.GetWord(1002062);
			break;
		case 7:
			result = LanguageManager.GetWord(1002234);
			break;
		case 8:
			result = LanguageManager.GetWord(1002235);
			break;
		case 9:
			result = LanguageManager.GetWord(1002236);
			break;
		}
		return result;
	}
}
