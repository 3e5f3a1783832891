/*
 * Builds one guild manor activity phase from a config row and answers time questions about it:
 * whether a moment falls inside the phase, and how many seconds remain until it begins or ends.
 * The constructor turns the config strings into weekly begin/end windows. It also builds an
 * absolute window counted in days from the server-open midnight. It then splits the display text
 * and builds button lists, where the name and gray flag at the same index belong together. Each
 * time query first asks GuildManorActivityStatusHelper.IsInOpenServiceSpecialTime. When that is
 * true, it uses the absolute window against server time; otherwise it uses the weekly windows.
 */
using BRIBETEC.Linq;
using System;
using System.Collections.Generic;

public class GuildManorActivityStatusVo
{
    public readonly GuildManorActivityStatus Status;
    public readonly List<string> ButtonNameList;
    public readonly List<bool> ButtonGrayList;
    public readonly List<string> ButtonNameInGuildActivityList;
    public readonly List<bool> ButtonGrayInGuildActivityList;
    public readonly List<string> TipList;

    private readonly List<string> _normalDesList;
    private readonly List<string> _openServiceDesList;
    private readonly int _openServiceOpenTime;
    private readonly int _openServiceEndTime;
    private readonly List<List<List<int>>> _timeGroup;

    /// <summary>
    /// Picks the description set that matches the time query in use: opening-period text while the
    /// special time applies, weekly text otherwise.
    /// </summary>
    public List<string> DesList
    {
        get
        {
            if (!GuildManorActivityStatusHelper.IsInOpenServiceSpecialTime())
            {
                return _normalDesList;
            }
            return _openServiceDesList;
        }
    }

    public GuildManorActivityStatusVo(ConfigGuildlandtime info)
    {
        Status = (GuildManorActivityStatus) info.ID;

        var openServiceLandTime = StringUtil.FormatStr2Int2D(info.OpenServiceLandTime);
        var openServicesTimeByZero = ModelManager.Get<OpenServicesModel>().OpenServicesTimeByZero;
        // Each row is [day offset, hour, minute]; the offset is added in whole days to the
        // server-open midnight before the hour and minute are applied, so [2,20,0] means 20:00 two
        // days after that midnight. The first row is the start and the second row is the end.
        _openServiceOpenTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(openServicesTimeByZero + openServiceLandTime[0][0] * 3600 * 24), openServiceLandTime[0][1], openServiceLandTime[0][2]);
        _openServiceEndTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(openServicesTimeByZero + openServiceLandTime[1][0] * 3600 * 24), openServiceLandTime[1][1], openServiceLandTime[1][2]);

        _timeGroup = new List<List<List<int>>>();
        var timeInfo = StringUtil.FormatStr2Int2D(info.Time);
        // Time rows are consumed in pairs, so row i is a window's begin and row i+1 its end. Each
        // row is [day of week, hour, minute].
        for (int i = 0; i < timeInfo.Count; i += 2)
        {
            _timeGroup.Add(new List<List<int>>{timeInfo[i], timeInfo[i + 1]});
        }

        // A '|' in the configured text becomes a line break.
        _normalDesList = StringUtil.FormatStr2List(info.Word).Select(v => v.Replace('|', '\n')).ToList();
        _openServiceDesList = StringUtil.FormatStr2List(info.OpenServiceLandWord).Select(v => v.Replace('|', '\n')).ToList();

        ButtonNameList = new List<string>();
        ButtonGrayList = new List<bool>();
        {
            var list = StringUtil.FormatStr22DList(info.button); 
            for (int i = 0; i < list.Count; i++)
            {
                ButtonNameList.Add(list[i][0]);
                // The second field of each button entry gives the gray flag: "0" means gray, any
                // other value means not gray.
                ButtonGrayList.Add(list[i][1].Equals("0"));
            }
        }

        ButtonNameInGuildActivityList = new List<string>();
        ButtonGrayInGuildActivityList = new List<bool>();
        {
            var list = StringUtil.FormatStr22DList(info.Activitybutton);
            for (int i = 0; i < list.Count; i++)
            {
                ButtonNameInGuildActivityList.Add(list[i][0]);
                ButtonGrayInGuildActivityList.Add(list[i][1].Equals("0"));
            }
        }

        TipList = StringUtil.FormatStr2List(info.Message);
    }

    public bool IsMatchTime(DateTime time)
    {
        // During the opening period the time argument is ignored, and current server time is
        // compared with the absolute window; the start counts as inside and the end does not.
        if (GuildManorActivityStatusHelper.IsInOpenServiceSpecialTime())
        {
            var nowTime = Util.GetServerTime();
            return nowTime >= _openServiceOpenTime && nowTime < _openServiceEndTime;
        }
        
        return _timeGroup.Any(v =>
        {
            var begin = v[0];
            var end = v[1];

            var day = (int)time.DayOfWeek;
            // Sunday is 0 in DayOfWeek; mapping it to 7 numbers the week Monday 1 through Sunday
            // 7, so Sunday sorts after Saturday.
            if (day == 0)
            {
                day = 7;
            }

            // Example: Wednesday 20:30:15 gives 3*86400+20*3600+30*60+15 = 333015. The window
            // [3,20,0] to [3,21,0] spans 331200 to 334800, so it matches.
            var nowSecond = day * 3600 * 24 + time.Hour * 3600 + time.Minute * 60 + time.Second;
            var beginSecond = begin[0] * 3600 * 24 + begin[1] * 3600 + begin[2] * 60;
            var endSecond = end[0] * 3600 * 24 + end[1] * 3600 + end[2] * 60;

            return nowSecond >= beginSecond && nowSecond < endSecond;
        });
    }

    public bool IsInReady()
    {
        return Status == GuildManorActivityStatus.Ready
               || Status == GuildManorActivityStatus.Break1
               || Status == GuildManorActivityStatus.Break2;
    }

    public bool IsInBattle()
    {
        return Status == GuildManorActivityStatus.Battle1Round1 ||
               Status == GuildManorActivityStatus.Battle1Round2 ||
               Status == GuildManorActivityStatus.Battle2Round1;
    }
    
    public int GetLeftTimeBegin()
    {
        if (GuildManorActivityStatusHelper.IsInOpenServiceSpecialTime())
        {
            var now = Util.GetServerTime();
            // Returns -1 once the absolute start has passed.
            return _openServiceOpenTime >= now ? _openServiceOpenTime - now : -1;
        }
        else
        {
            // Only the first weekly window is used; its begin is resolved to a date within the
            // current week.
            var beginTimeVec = _timeGroup[0][0];
            var now = Util.GetServerDataTime();
            var beginTime = Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(now, beginTimeVec[0], beginTimeVec[1], beginTimeVec[2]);
            if (now <= beginTime)
            {
                return (int)(beginTime - now).TotalSeconds;
            }
            // If this week's start has already passed, one week (604800 s) is added. Example: a
            // start 7200 s ago yields -7200+604800 = 597600.
            return (int)(beginTime - now).TotalSeconds + 604800;
        }
    }

    public int GetLeftTimeEnd()
    {
        if (GuildManorActivityStatusHelper.IsInOpenServiceSpecialTime())
        {
            var now = Util.GetServerTime();
            return _openServiceEndTime >= now ? _openServiceEndTime - now : -1;
        }
        else
        {
            // Despite the variable name, this is the end of the first weekly window, and the same
            // next-week rollover applies.
            var beginTimeVec = _timeGroup[0][1];
            var now = Util.GetServerDataTime();
            var beginTime = Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(now, beginTimeVec[0], beginTimeVec[1], beginTimeVec[2]);
            if (now <= beginTime)
            {
                return (int)(beginTime - now).TotalSeconds;
            }
            return (int)(beginTime - now).TotalSeconds + 604800;
        }
    }
}
