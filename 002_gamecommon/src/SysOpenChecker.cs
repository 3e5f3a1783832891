/*
 * Answers whether a window or activity may be opened and, when asked, shows a tip explaining why
 * not. On first use WndOpenable builds its lookup from the ConfigMainui entries and a cross-server
 * block list, then applies the entry's level or task condition. ActivityOpenable checks the
 * activity's level range and its allowed days of the month.
 */
using System.Collections.Generic;
using System;

public static class SysOpenChecker
{
	public const int Level = 1;
	public const int Task = 2;

	/// <summary>
	/// Keyed by moduleName and built from entries that are not sub-functions; a name with no entry
	/// here has no restriction.
	/// </summary>
	private static Dictionary<string, ConfigMainui> _wndOpenCondition;
	/// <summary>检查某个模块是否可以打开，在没有满足通行条件时会给出失败提示</summary>
	public static bool WndOpenable(string wndName, bool showTip = true)
	{
		if (null == _wndOpenCondition)
		{
			InitWndInfo();	// 进入这个方法时手动触发初始化操作
		}
		ConfigMainui info = null;
		if (!_wndOpenCondition.TryGetValue(wndName, out info))
		{
			// 没有任何限制条件
			return true;
		}

		// The cross-server block shows its tip even when showTip is false.
		if(!CheckCanOpenInCrossServer(wndName))
		{
			QuickTips.ShowMsg(109001);
			return false;
		}

		List<int> openCondition = StringUtil.FormatStr2IntList(info.openCondition, ',');
		if (null == openCondition || openCondition.Count == 0)
		{
			// 没有任何限制条件
			return true;
		}

		// Condition format is "type,values..."; e.g. "1,30" needs level 30 or higher and
		// "2,101,102" needs both tasks 101 and 102 finished. Any other type is refused.
		int openType = openCondition[0];
		switch (openType) 
		{
			case Level:
				RoleModel model = ModelManager.Get<RoleModel>();
                if (model != null && model.SelfScenePlayer != null && model.SelfScenePlayer.player != null)
				{
					if (model.SelfScenePlayer.player.level >= openCondition[1])
					{
						return true;
					}
					else
					{
						if (showTip)
						{
							QuickTips.ShowMsg(info.showName + LanguageManager.GetWord(1000045) + openCondition[1] + LanguageManager.GetWord(1000046));
						}
					}
				}
				return false;

			case Task:
				// Stops at the first unfinished task and names it in the tip, or uses a fallback
				// word when its task config is missing.
				for (int i = 1; i < openCondition.Count; i++)
				{
					if (!ModelManager.Get<TaskModel>().IsFinishTask(openCondition[i]))
					{
						if(showTip)
						{
							var config = ConfigManager.GetConfig<ConfigTaskconfig>(openCondition[i]);
							QuickTips.ShowMsg(info.showName + LanguageManager.GetWord(1000047) + (config == null ? LanguageManager.GetWord(1000048) : config.Title) + LanguageManager.GetWord(1000049));
						}

						return false;
					}
				}
				return true;
		}

		return false;
	}

	static HashSet<string> _crossServerFilterSet = null;
	static bool CheckCanOpenInCrossServer(string name)
	{
		if(RoleControl.SelfData == null || !RoleControl.SelfData.isInCrossServer)
		{
			return true;
		}
		if(RoleControl.SelfData.isInCrossServer && _crossServerFilterSet.Contains(name))
		{
			return false;
		}

		return true;
	}

	private static void InitWndInfo()
	{
		_wndOpenCondition = new Dictionary<string, ConfigMainui>();
		// Reading Instance creates the OpenFunctionUIManager singleton if it is absent, which
		// registers its event handlers.
		var tmp = OpenFunctionUIManager.Instance;
		List<ConfigBase> configMainuiList = ConfigManager.GetConfigs<ConfigMainui>();
        ConfigMainui tmpMainui;
		for (int i = 0; i < configMainuiList.Count; i++)
		{
            tmpMainui = configMainuiList[i] as ConfigMainui;
			if (tmpMainui.subFunciton != (int)Bool.True)
			{
				_wndOpenCondition[tmpMainui.moduleName] = tmpMainui;
			}
		}

		_crossServerFilterSet = new HashSet<string>();
		// Block-list names come from a comma-separated list in the const config with id 61000,
		// with spaces stripped from each name; if that config is missing the set stays empty.
		ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>(61000);
		if (constCfg == null)
		{
			return;
		}

		List<string> strArr = StringUtil.FormatStr2List(constCfg.ConstList, ',');
		for (int i = 0; i < strArr.Count; i++)
		{
            _crossServerFilterSet.Add(strArr[i].Replace(" ", ""));	// 去除空白字符
		}
	}

	//活动是否开启，没开启会出提示
	public static bool ActivityOpenable(int activityID, bool showTip = true)
	{
		ConfigActivity activityInfo = ConfigManager.GetConfig<ConfigActivity>(activityID);
		if (activityInfo == null)
		{
			if(showTip)
			{
                QuickTips.ShowMsg(LanguageManager.GetWord(1000050));
			}
			return false;
		}
		// A missing main role fails before any level lookup; the bounds are inclusive, e.g.
		// MinLevel 20 and MaxLevel 40 admit levels 20 through 40.
		if (RoleControl.MainRole == null || ModelManager.Get<RoleModel>().SelfScenePlayer.player.level < activityInfo.MinLevel || ModelManager.Get<RoleModel>().SelfScenePlayer.player.level > activityInfo.MaxLevel)
		{
			if(showTip)
			{
				QuickTips.ShowMsg(LanguageManager.GetWord(1000051) + activityInfo.MinLevel + LanguageManager.GetWord(1000052) + activityInfo.MaxLevel + LanguageManager.GetWord(1000053) + activityInfo.Name);
			}
			return false;
		}
		List<int> openCondition = StringUtil.FormatStr2IntList(activityInfo.OpenDay, ',');
		// OpenDay lists days of the month checked against today's local date; e.g. "1,15" opens
		// only on the 1st and 15th.
		if (!openCondition.Contains(DateTime.Today.Day))
		{
			if(showTip)
			{
				QuickTips.ShowMsg(activityInfo.Name + LanguageManager.GetWord(1000054));
			}
			return false;
		}
		return true;
	}
}
