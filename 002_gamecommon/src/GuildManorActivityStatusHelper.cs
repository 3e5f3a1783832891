/*
 * Works out guild manor activity times from config and the server clock. A static check decides
 * whether the opening-server special period still applies. It computes that period's bounds once
 * from config rows 1 and 8 and caches them for every instance, and EndTime and SceneCloseTime
 * build on that check. Each instance keeps one phase record per config row, sorted by status, and
 * answers which phase matches now and how much time is left for a given phase.
 */
using System.Collections.Generic;
using BRIBETEC;
using BRIBETEC.Linq;
public class GuildManorActivityStatusHelper
{
    /// <summary> 各个活动阶段信息 </summary>
    private readonly List<GuildManorActivityStatusVo> _timeVoList;

    /// <summary> 开服特殊期的开启时间 </summary>
    private static int _openServerSpecialOpenTime = 0;
    /// <summary> 开服特殊期的结束时间 </summary>
    private static int _openServerSpecialEndTime = 0;

    public static bool IsInOpenServiceSpecialTime()
    {
        int openTime = ModelManager.Get<OpenServicesModel>().OpenServicesTimeByZero;
        if (openTime == 0)
        {
            return false;
        }
        // Both bounds are computed only while either is still 0 and are then kept in static
        // fields, so a later change to the open time is not picked up. Row 1 supplies the start
        // from its first entry and row 8 the end from its second; each entry reads as day offset,
        // hour, minute.
        if (_openServerSpecialOpenTime == 0 || _openServerSpecialEndTime == 0)
        {
            var openLandTimes = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigGuildlandtime>(1).OpenServiceLandTime);
            var endLandTimes = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigGuildlandtime>(8).OpenServiceLandTime);
            // Example: an entry {2, 20, 0} gives the date 2 × 86400 seconds after openTime, at
            // 20:00.
            _openServerSpecialOpenTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(openTime + (openLandTimes[0][0] * 3600 * 24)), openLandTimes[0][1], openLandTimes[0][2], 0);
            _openServerSpecialEndTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(openTime + (endLandTimes[1][0] * 3600 * 24)), endLandTimes[1][1], endLandTimes[1][2], 0);
        }

        int now = Util.GetServerTime();
        // Only the end bound is compared, so any moment before it returns true.
        return now < _openServerSpecialEndTime;
    }
    /// <summary> 整个活动开启 阶段的结束时间 </summary>
    public int EndTime
    {
        get
        {
            // The check runs first because it fills the cached end time that the special-period
            // branch returns.
            if (!IsInOpenServiceSpecialTime())
            {
                return ModelManager.Get<DailyActivitesModel>().GetActivityEndTimeToday(19);
            }
            return _openServerSpecialEndTime;
        }
    }

    /// <summary> 地图关闭 阶段的结束时间 </summary>
    public int SceneCloseTime
    {
        get { return EndTime + (int)ConfigManager.GetConfig<ConfigConstconfig>(200006).ConstValue; }
    }


    public GuildManorActivityStatusHelper()
    {
        // Sorting by Status means First in the lookups below returns the lowest-status record that
        // matches.
        _timeVoList =
            ConfigManager.GetConfigs<ConfigGuildlandtime>()
                .Cast<ConfigGuildlandtime>()
                .Select(v => new GuildManorActivityStatusVo(v))
                .OrderBy(v => v.Status)
                .ToList();
    }

    public GuildManorActivityStatusVo GetGuildManorTimeVoNow()
    {
        var now = Util.GetServerDataTime();
        return _timeVoList.First(v => v.IsMatchTime(now));
    }

    /// <summary> 获取活动对应阶段的剩余时间 </summary>
    public int GetLeftTimeByStatus(GuildManorActivityStatus status)
    {
        return _timeVoList.First(v => v.Status == status).GetLeftTimeBegin();
    }

    /// <summary> 获取活动对应阶段的剩余时间 </summary>
    public int GetLeftTimeEndByStatus(GuildManorActivityStatus status)
    {
        return _timeVoList.First(v => v.Status == status).GetLeftTimeEnd();
    }

}
