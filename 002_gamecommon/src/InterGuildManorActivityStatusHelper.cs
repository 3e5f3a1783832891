/*
 * Loads every fight-time config row once at construction, wraps each in an
 * InterGuildManorActivityStatusVo and keeps them sorted by status. Lookups then take the first
 * entry whose weekly windows contain the server clock, or whose status equals the one asked for.
 */
using System;
using System.Linq;
using System.Collections.Generic;

/// <summary>
/// 活动状态帮助类
/// </summary>
public class InterGuildManorActivityStatusHelper
{
    /// <summary>
    /// 临时数据
    /// </summary>
    private readonly List<InterGuildManorActivityStatusVo> _timeVoList;

    public InterGuildManorActivityStatusHelper()
    {
        // Sorting by Status means that when windows of several statuses contain the same moment,
        // GetInterGuildManorTimeVoNow returns the one with the lowest status value.
        _timeVoList = (from ConfigInterserviceguildfighttime v in ConfigManager.GetConfigs<ConfigInterserviceguildfighttime>()
                             select new InterGuildManorActivityStatusVo(v) into v
                             orderby v.Status
                             select v).ToList();
    }

    /// <summary>
    /// 获得当前时间的活动状态
    /// </summary>
    /// <returns></returns>
    public InterGuildManorActivityStatusVo GetInterGuildManorTimeVoNow()
    {
        DateTime now = Util.GetServerDataTime();
        // First throws InvalidOperationException when no window contains the current server time.
        return _timeVoList.First(v => v.IsMatchTime(now));
    }

    /// <summary>
    /// 获得状态对应的活动状态
    /// </summary>
    /// <param name="status"></param>
    /// <returns></returns>
    public InterGuildManorActivityStatusVo GetInterGuildManorTimeVo(InterGuildManorActivityStatus status)
    {
        return _timeVoList.First(v => v.Status == status);
    }

    public int GetLeftTimeByStatus(InterGuildManorActivityStatus status)
    {
        // Only the first window of the matching status is measured by GetLeftTimeBegin, so later
        // windows of the same status never count.
        return _timeVoList.First(v => v.Status == status).GetLeftTimeBegin();
    }

    public int GetLeftTimeEndByStatus(InterGuildManorActivityStatus status)
    {
        return _timeVoList.First(v => v.Status == status).GetLeftTimeEnd();
    }
}
