/*
 * Owns the activity helper and answers game code's activity queries: double exp or double copy for
 * an id, merged-server visibility, reward and red-dot checks, and whether the current dungeon
 * belongs to a Type 20 activity. Static helpers turn boxed unpacked values into ints and int
 * lists. Both helpers are created on first access.
 */
using System;
using System.Collections.Generic;
using BRIBETEC;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;


public class CommonActivityModel : ModelBase {
	public static bool IsPlayingNewYearEffect;
	public static bool ShouldPassNewYearEffect;
	private static HashSet<int> _commonActivityType20DungeonIdSet;

	private CommonActivityHelper _commonActivityHelper;
	private CommonActivityType20Helper _commonActivityType20Helper;


	#region regular methods

	public static bool IsInCommonActivityType20BattleScene()
	{
		// Built once from every Type 20 config's Data3 and never rebuilt.
		if (_commonActivityType20DungeonIdSet == null)
		{
			_commonActivityType20DungeonIdSet = new HashSet<int>();
			ConfigManager.GetConfigs<ConfigCommonactivity>().Cast<ConfigCommonactivity>().Where(v => v.Type == 20)
				.Foreach(v => { _commonActivityType20DungeonIdSet.Add(Convert.ToInt32(v.Data3)); });
		}

		var id = ModelManager.Get<DungeonModel>().CurDungeonId;
		return _commonActivityType20DungeonIdSet.Contains(id);
	}

	public static string LightAutoBuyNoticeKey = "LIGHTAUTOBUYNOTICE";

    public CommonActivityHelper ActivityHelper {
        get {
            return _commonActivityHelper ?? (_commonActivityHelper = new CommonActivityHelper());
        }
    }

    public CommonActivityType20Helper Type20Helper {
        get {
            return _commonActivityType20Helper ?? (_commonActivityType20Helper = new CommonActivityType20Helper());
        }
    }

    public CommonActivityModel()
	{

	}

	public override void Init()
	{
		base.Init();
		RegistEvents();
	}

	public bool ShouldShowCombineServiceActivity()
	{
		// Needs both the group's level window and at least one merged-server activity inside its
		// show time.
		return ActivityHelper.IsInShowTime() &&
			ActivityHelper.GetActivityList(CommonActivityTypeEnum.CombineActivity).Any(v => v.IsInShowTime());
	}
    #endregion


    public bool IsInCommonActivityTime(CommonActivityTypeEnum activityType, int type) {
        return ActivityHelper.GetActivityList(activityType).Any(v => v.Info.Type == type && v.IsInActivityTime());
    }


    /// <summary>
    /// True only when a showing Type 1 activity lists id in its comma-separated ActivityList and
    /// IsExpDouble holds. For example, "1001,1002" with id 1002, inside activity time, gives true.
    /// </summary>
    public bool ShouldActivityShowExpDouble(int id)
	{
		var showingCommonActivies = ActivityHelper.GetShowingCommonActivityVos(CommonActivityTypeEnum.CommonActivity);
		var expDoubelActivity = showingCommonActivies.FirstOrDefault(v => v.Info.Type == 1);
		if (expDoubelActivity == null)
		{
			return false;
		}
		if (ActivityHelper.IsExpDouble() && StringUtil.FormatStr2IntList(expDoubelActivity.Info.ActivityList, ',').Contains(id))
		{
			return true;
		}
		return false;
	}

	public bool ShouldActivityShowCopyDouble(int id)
	{
		var showingCommonActivies = ActivityHelper.GetShowingCommonActivityVos(CommonActivityTypeEnum.CommonActivity);
		var expDoubelActivity = showingCommonActivies.FirstOrDefault(v => v.Info.Type == 2);
        if (expDoubelActivity == null) {
            return false;
        }
		if (ActivityHelper.IsCopyDouble() && StringUtil.FormatStr2IntList(expDoubelActivity.Info.ActivityList, ',').Contains(id))
		{
			return true;
		}
		return false;
	}

	public bool AnyRewardGettable(CommonActivityTypeEnum type = CommonActivityTypeEnum.CommonActivity)
	{
		return ActivityHelper.GetActivityList(type).Any(v => v.AnyRewardGettable());
	}

	public bool AnyActivityShouldShowRedDot(CommonActivityTypeEnum type = CommonActivityTypeEnum.CommonActivity)
	{
		return ActivityHelper.GetActivityList(type).Any(v => v.ShouldShowRedPoint());
	}

	/// <summary>
	/// A uint above int.MaxValue wraps in the default unchecked context, so 4294967295 becomes -1.
	/// Any other value must be a boxed int, or the unboxing throws.
	/// </summary>
	public static int Object2Int(object o)
	{
		if(o is uint)
		{
			return (int)(uint)o;
		}
		return (int)o;
	}

	/// <summary>
	/// Input that is not an array yields an empty list.
	/// </summary>
	public static List<int> Object2ListInt(object o)
	{
		List<int> rtn = new List<int>();
		if(o is object[])
		{
			(o as object[]).Foreach(v => rtn.Add(Object2Int(v)));
		}
        return rtn;
	}

	/// <summary>
	/// Each element goes through Object2ListInt, so an element that is not an array becomes an
	/// empty inner list.
	/// </summary>
	public static List<List<int>> Object2ListListint(object o)
	{
		List<List<int>> rtn = new List<List<int>>();
		if(o is object[])
		{
			(o as object[]).Foreach(v => rtn.Add(Object2ListInt(v)));
		}
		return rtn;
	}


    public override void ClearOnChangeRole()
	{
		base.ClearOnChangeRole();
		// The next ActivityHelper access builds an empty helper, so the old role's activities are
		// not reused.
		_commonActivityHelper = null;
		IsPlayingNewYearEffect = false;
	}

	private void RegistEvents()
	{
		EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
	}

	private void ListenSelfPalyerCreated(object obj)
	{
	}

}
