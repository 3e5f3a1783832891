/*
 * Decides when main-interface function entries unlock and shows their unlock icons. A lazily
 * created singleton loads every ConfigMainui entry and reacts to level changes, finished tasks and
 * scene loads by rechecking each entry's openCondition. Matches go to OpenNewFunction, which shows
 * the icon at once or queues the entry while the player is in a battle scene or special activity
 * status, until a later scene load flushes the queue. Relogin or user switch clears state, removes
 * the handlers and drops the singleton.
 */
using System.Collections.Generic;

/// <summary>
/// 功能开启管理类：等级开启、任务完成开启
/// </summary>
public class OpenFunctionUIManager
{
	/// <summary>
	/// Module names whose icons have been shown; level-based checks skip names already listed here.
	/// </summary>
	public List<string> hadOpenedFunction = new List<string>();
	private List<ConfigMainui> _openUIList = new List<ConfigMainui>();
	private List<ConfigMainui> _cacheOpenUIList = new List<ConfigMainui>();

	private bool isCachePlayUpgradeEffect = false;

	private static OpenFunctionUIManager _instance;
	public static OpenFunctionUIManager Instance
	{
		get
		{
			if (_instance == null)
			{
				_instance = new OpenFunctionUIManager();
			}

			return _instance;
		}
	}

	public OpenFunctionUIManager()
	{
		_mainuiWnd = ViewManager.Get<WndFunctionIcon>();
		InitOpenUIData();
		EventManager.Regist(EventEnum.OnChangeMyLevel, UpdateLv);
		EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
		EventManager.Regist(EventEnum.OnGuildChuangongEnd, OnChangeScene);
		EventManager.Regist(EventEnum.OnTaskItemInfoRemove, OnFinishTask);
		EventManager.Regist(EventEnum.OnRelogin, ClearData);
		EventManager.Regist(EventEnum.OnSwitchUser, ClearData);
	}

	private void OnFinishTask(object data)
	{
        int taskId = (int)data;
		CheckShouldOpenFunctionIcon(taskId);
	}

	private void OnChangeScene(object data)
	{
		// Defers the flush by 0.2 seconds; the callback receives its own timer id.
		TimerManager.Regist(0.2f, (int _id) => ChangeSceneDelayAnimation(_id));
	}

	private void ChangeSceneDelayAnimation(int index)
	{
		// Unregisters its own timer so each scene event flushes the queue only once.
		TimerManager.UnRegist(index);
		if (_cacheOpenUIList.Count > 0)
		{
			for (int i = 0; i < _cacheOpenUIList.Count; i++)
			{
				hadOpenedFunction.Add(_cacheOpenUIList[i].moduleName);
				UIManager.Instance.GetWndIntance<WndOpenUI>().OpenFunctionIcon(_cacheOpenUIList[i]);
			}
			_cacheOpenUIList.Clear();
		}
	}

	private void UpdateLv(object data)
	{
		PlayUpgradeEffect();
		CheckShouldOpenFunctionIcon();
	}

	public void InitOpenUIData()
	{
		List<ConfigBase> list = ConfigManager.GetConfigs<ConfigMainui>();
		for (int i = 0; i < list.Count; i++)
		{
			ConfigMainui config = list[i] as ConfigMainui;
			_openUIList.Add(config);
		}
	}

	//根据等级和任务来检测开启功能入口图标，返回是否还有未开启的图标
	public bool CheckShouldOpenFunctionIcon(int param = 0)
	{
		bool res = false;
		for (int i = 0; i < _openUIList.Count; i++)
		{
			ConfigMainui config = _openUIList[i];
			// openCondition is "type,values...": type 1 uses the first value as the required
			// level, type 2 lists task ids; e.g. "1,30" unlocks at level 30 and "2,101,102"
			// unlocks when task 101 or 102 is reported.
			var openConditionArr = StringUtil.FormatStr2List(config.openCondition, ',');
			if (openConditionArr != null)
			{
				int type = int.Parse(openConditionArr[0]);
				var list = new List<int>();
				for (int j = 1; j < openConditionArr.Count; j++)
				{
					list.Add(int.Parse(openConditionArr[j]));
				}

				if (type == 1)
				{
					// Level entries set the result even when zoneId is zero or less, in which case
					// no icon is opened.
					if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= list[0] && hadOpenedFunction.IndexOf(config.moduleName) == -1)
					{
						if (config != null && config.zoneId > 0)//只有大区解锁显示入口处理
						{
							OpenNewFunction(config);
						}
						res = true;
					}
				}
				else if (type == 2 && list.IndexOf(param) > -1)
				{
					// Task entries match the id passed by OnFinishTask; the level path passes 0,
					// which matches only a config listing task 0.
					OpenNewFunction(config);
					res = true;
				}
			}
		}

		return res;
	}

	private void PlayUpgradeEffect()
	{
		if (SceneControl.IsInBattleScene  ||  RoleControl.MainRole.IsInSpecialActivityStatus)
		{
			isCachePlayUpgradeEffect = true;
			return;
		}
		isCachePlayUpgradeEffect = false;
	}

	private bool _isPlayingDonotNeedAnimation = false;
	private WndFunctionIcon _mainuiWnd;
	private bool _isSetStopRun = false;
	//不需要播放动画的UI：王宫、宝山
	private List<ConfigMainui> _donotNeedAnimationOpenUIList = new List<ConfigMainui>();
	private List<ConfigMainui> _specialAnimationOpenUIList = new List<ConfigMainui>();

	private void OpenNewFunction(ConfigMainui config)
	{
		if (SceneControl.IsInBattleScene || RoleControl.MainRole.IsInSpecialActivityStatus)
		{
			// Queued without duplicates; ChangeSceneDelayAnimation later records and shows them.
			if (_cacheOpenUIList.IndexOf(config) == -1)
			{
				_cacheOpenUIList.Add(config);
			}
		}
		else
		{
			hadOpenedFunction.Add(config.moduleName);
			UIManager.Instance.GetWndIntance<WndOpenUI>().OpenFunctionIcon(config);
		}
	}

	private void PlayOpenUIAnimationStart()
	{
		RoleSelf role = RoleControl.MainRole;
		if (role == null)
		{
			return;
		}
		// The _isSetStopRun flag makes movement and auto-tasking stop only once while it is set;
		// the role is stopped only when rest_state is 0.
		if (!_isSetStopRun)
		{
			if (role.RoleBaseData.SyncData.rest_state == 0)
			{
				role.StopMove();
			}
			TaskModel taskModel = ModelManager.Get<TaskModel>();
			taskModel.taskItemInfoList.StopAutoNextTask();
			_isSetStopRun = true;
		}
	}

	//对应出现新图标可以退出新手引导
	public void PlayOpenUIAnimationEnd()
	{
		EventManager.Send(EventEnum.onAllOpenFunctionAnimationFinish, null);
	}

	private void ClearData(object obj)
	{
		hadOpenedFunction.Clear();
		_cacheOpenUIList.Clear();
		EventManager.UnRegist(EventEnum.OnChangeMyLevel, UpdateLv);
		EventManager.UnRegist(EventEnum.onSceneLoaded, OnChangeScene);
		EventManager.UnRegist(EventEnum.OnGuildChuangongEnd, OnChangeScene);
		EventManager.UnRegist(EventEnum.OnTaskItemInfoRemove, OnFinishTask);
		EventManager.UnRegist(EventEnum.OnRelogin, ClearData);
		EventManager.UnRegist(EventEnum.OnSwitchUser, ClearData);
		// Nulling the singleton makes the next Instance access build a fresh manager, which
		// reloads configs and registers the handlers again.
		_instance = null;
	}
}
