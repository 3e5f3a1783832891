/*
 * Wraps a main-UI activity config together with its linked daily-activity config and answers
 * timing questions in server-time seconds. GetNextOpenTime caches the next opening time and
 * recomputes it only after server time passes the cached value. GetNoticeTime moves that time
 * earlier by the configured foretime. The time-window checks delegate to DailyActivitesModel and
 * also require IsActivityOver to be false.
 */
using UnityEngine;
using BRIBETEC;

public class MainuiActivityVo
{
    public readonly ConfigMainuiactivity Config;
    public readonly ConfigDailyactivites ActivityConfig;
    private readonly DailyActivitesModel _dailyActivitesModel;
    /// <summary>
    /// Starts at 0, so the first GetNextOpenTime call always computes a value.
    /// </summary>
    private int _nextOpenTime;

    public MainuiActivityVo(ConfigMainuiactivity config)
    {
        Config = config;
        ActivityConfig = ConfigManager.GetConfig<ConfigDailyactivites>(Config.DailyActivtyID);
        _dailyActivitesModel = ModelManager.Get<DailyActivitesModel>();
    }

    public int GetNextOpenTime()
    {
        if (Util.GetServerTime() > _nextOpenTime)
        {
            _nextOpenTime = DailyActivitesUtil.GetTheNextFuckOpenTimeOfActivity(Config.DailyActivtyID) + 10;//榜单数据瞬时保存不过来，另加10s的服务端保存时间
        }
        return _nextOpenTime;
    }
    
    /// <summary>
    /// 活动提前通知时间点
    /// </summary>
    public int GetNoticeTime()
    {
        // For a next open time of 1010 and a foretime of 300, the notice starts at 710.
        return GetNextOpenTime() - ActivityConfig.foretime;
    }

    public int GetEndTimeToday()
    {
        return _dailyActivitesModel.GetActivityEndTimeToday(Config.DailyActivtyID);
    }

    public bool IsActivityOver()
    {
        // For these three activity IDs, the over state comes from MasterBudoModel's battle info
        // instead of the daily activity map.
        if (Config.DailyActivtyID == 58 ||
            Config.DailyActivtyID == 67 ||
            Config.DailyActivtyID == 62)
        {//东海、民军、武道会
            return ModelManager.Get<MasterBudoModel>().BattleInfoHelper.IsOver;
        }
        // Indexing throws if the activity ID has no entry in dailyActivityMap.
        return _dailyActivitesModel.dailyActivityMap[Config.DailyActivtyID].IsOverOrNotOpen();
    }
    
    /// <summary>
    ///<para> 是否在活动时间内(isInActivityTime)</para>  
    /// </summary>
    /// <returns>
    /// true活动中 false活动结束或者未开始
    /// </returns>
    public bool IsInActivityTime()
    {
        return _dailyActivitesModel.IsInActivityTime(Config.DailyActivtyID) && !IsActivityOver();
    }
    
    /// <summary>
    /// <para>是否是活动提前通知时间段(IsInActivityNoticeTime)</para> 
    /// </summary>
    /// <returns>
    /// true活动提前通知时间段 false活动结束或者未开始
    /// </returns>
    public bool IsInActivityNoticeTime()
    {
        return _dailyActivitesModel.IsInActivityTime(Config.DailyActivtyID, ActivityConfig.foretime) && !IsActivityOver();
    }
}
