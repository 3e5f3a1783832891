/*
 * Turns one config row into a status and a list of weekly windows. Each window is a start row and
 * an end row of day-of-week, hour and minute, with Monday as 1 and Sunday as 7. IsMatchTime tests
 * a moment against every window. The two left-time methods measure seconds to the start or end of
 * the first window only, adding a week once that moment has passed this week.
 */
using System.Collections.Generic;
using System;
using System.Linq;



public class InterGuildManorActivityStatusVo
{
    /// <summary>
    /// 状态
    /// </summary>
    public readonly InterGuildManorActivityStatus Status;

    /// <summary>
    /// 对应的时间段
    /// </summary>
    public readonly List<List<List<int>>> TimeGroup; 

    public InterGuildManorActivityStatusVo(ConfigInterserviceguildfighttime info)
    {
        Status = (InterGuildManorActivityStatus)info.ID;
        TimeGroup = new List<List<List<int>>>();
        // Rows are taken in pairs as start and end, so the parsed Time must hold an even number of
        // rows, each with at least three values.
        List<List<int>> timeArray = StringUtil.FormatStr2Int2D(info.Time);
        for (int i = 0; i < timeArray.Count; i += 2)
        {
            TimeGroup.Add(new List<List<int>>() { timeArray[i], timeArray[i + 1] });
        }
    }

    /// <summary>
    /// 判断现在的时间是否是在这个时间段
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    public bool IsMatchTime(DateTime time)
    {
        return TimeGroup.Any(
            v =>
            {
                List<int> startTime = v[0];
                List<int> endTime = v[1];
                int nowDayOfWeek = (int)time.DayOfWeek;
                // DayOfWeek gives Sunday as 0, and moving it to 7 keeps the week running Monday 1
                // to Sunday 7 so it matches the config day numbers.
                if (nowDayOfWeek == 0)
                    nowDayOfWeek = 7;
                // Seconds since the start of the numbered week, for example Wednesday 14:30:15
                // gives 3*86400 + 14*3600 + 30*60 + 15 = 311415.
                int nowTime = nowDayOfWeek * 86400 + time.Hour * 3600 + time.Minute * 60 + time.Second;
                int startTimeSecond = startTime[0] * 86400 + startTime[1] * 3600 + startTime[2] * 60;
                int endTimeSecond = endTime[0] * 86400 + endTime[1] * 3600 + endTime[2] * 60;
                // The start is inclusive and the end exclusive, and since the comparison is linear
                // in the week, a window whose end day comes before its start day never matches.
                return nowTime >= startTimeSecond && nowTime < endTimeSecond;
            });
    }

    public bool IsInPublish()
    {
        return Status == InterGuildManorActivityStatus.Published;
    }

    public bool IsInReady()
    {
        return Status == InterGuildManorActivityStatus.Ready1 || Status == InterGuildManorActivityStatus.Ready2;
    }

    public bool IsInBattle()
    {
        return Status == InterGuildManorActivityStatus.Battle1 || Status == InterGuildManorActivityStatus.Battle2;
    }

    /// <summary>
    /// 获得剩余开启时间
    /// </summary>
    /// <returns></returns>
    public int GetLeftTimeBegin()
    {
        List<int> startTime = TimeGroup[0][0];
        DateTime nowTime = Util.GetServerDataTime();
        // The start moment is built from the current server time together with the window's day,
        // hour and minute, with seconds set to zero.
        DateTime todayStartTime = Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(nowTime, startTime[0], startTime[1], startTime[2], 0);
       
        if (nowTime <= todayStartTime)
        {
            TimeSpan span = todayStartTime - nowTime;
            return (int) span.TotalSeconds;
        }
        else
        {
            // The span here is negative, and adding 604800 seconds gives the wait until the same
            // moment next week; for example, 3600 seconds past gives -3600 + 604800 = 601200.
            return (int) (todayStartTime - nowTime).TotalSeconds + 60 * 60 * 24 * 7;
        }
    }

    /// <summary>
    /// 获得剩余结束时间
    /// </summary>
    /// <returns></returns>
    public int GetLeftTimeEnd()
    {
        // Uses the end row of the first window, handled the same way as GetLeftTimeBegin.
        List<int> endTime = TimeGroup[0][1];
        DateTime nowTime = Util.GetServerDataTime();
        DateTime todayEndTime = Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(nowTime, endTime[0], endTime[1], endTime[2], 0);
       
        if (nowTime <= todayEndTime)
        {
            TimeSpan span = todayEndTime - nowTime;
            return (int)span.TotalSeconds;
        }
        else
        {
            return (int)(todayEndTime - nowTime).TotalSeconds + 60 * 60 * 24 * 7;
        }
    }
}
