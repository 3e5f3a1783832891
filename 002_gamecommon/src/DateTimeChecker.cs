/*
 * Reports whether the current server time falls on one of the listed weekdays and within an
 * hour-minute window, through a lazily created shared instance.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 按星期和时间段检查服务器时间
/// </summary>
public class DateTimeChecker
{
    private static DateTimeChecker _instance;

    public static DateTimeChecker Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DateTimeChecker();
            }
            return _instance;
        }
    }

    public bool WeekTimeChecker(List<string> weekDayList, int startHour, int startMin, int endHour, int endMin)
    {
        DateTime now = Util.GetServerDataTime();
        int weekDay = getWeekDay(now.Year, now.Month, now.Day);
        // Weekdays are matched as the strings "1" to "7", with Sunday as "7", so the list must use
        // that numbering.
        if (!weekDayList.Contains(weekDay.ToString()))
        {
            return false;
        }
        int nowSeconds = now.Hour * 60 * 60 + now.Minute * 60 + now.Second;
        int startSeconds = startHour * 3600 + startMin * 60;
        int endSeconds = endHour * 3600 + endMin * 60;
        // Both ends are inclusive to the second. For example, 20:00 to 21:30 accepts 21:30:00
        // (77400 s) but not 21:30:01, and a window whose start is after its end never matches.
        if (nowSeconds >= startSeconds && nowSeconds <= endSeconds)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 星期几，星期日为7
    /// </summary>
    private int getWeekDay(int y, int m, int d)
    {
        // The weekday comes from a fresh server time read.
        DateTime now = Util.GetServerDataTime();
        int weekDay = (int)now.DayOfWeek;
        if (weekDay == 0)
        {
            weekDay = 7;
        }
        return weekDay;
    }
}
