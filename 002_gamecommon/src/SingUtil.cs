/*
 * Helpers for the singing competition: recording file paths, the activity and template ids of its
 * apply and vote phases, and date calculations over a game-activity config.
 * GetAcitivtyStartAndEndTime turns the config's comma-separated OpenTime and CloseTime into start
 * and end DateTimes for a given year and month. GetNextOpenMonth and CheckVoteStartState use it to
 * find the next opening month or to tell the player when voting starts.
 */
using System;
using System.Collections.Generic;

public class SingUtil
{
    public const string SingExtension = ".amr";
    public const string SingHead = "sing";
    public static string SingRecordPath
    {
        get
        {
            // Built on every access, so it follows the current RoleModel.PlayerId. For example,
            // player 42 gives the persistent path followed by "42_localSong.amr".
            return string.Format("{0}{1}_{2}{3}", Define.PERSISTENT_DATA_PATH, RoleModel.PlayerId, "localSong", SingExtension);
        }
    }
    public static string GetSingRecordPath()
    {
        return string.Format("{0}{1}_{2}{3}", Define.PERSISTENT_DATA_PATH, RoleModel.PlayerId, "localSong", SingExtension);
    }

    /// <summary>
    /// Unlike SingRecordPath, this and SingDownloadDir are computed once, when the class is first
    /// used.
    /// </summary>
    public static string SingTempPath = string.Format("{0}temp/{1}", Define.PERSISTENT_DATA_PATH, "tempRecord.wav");

    public static string SingDownloadDir = string.Format("{0}/sing/", Define.PERSISTENT_DATA_PATH);

    public static int SingItemId = 100407;

    public const int SingApplyActivityId = 35;
    public const int SingVoteAcitivityId = 36;

    public const int SingApplyTempateId = 76;
    public const int SingVoteTemplateId = 77;
    public static int GetNextOpenMonth(ConfigGameactivity cfg, int templateId = SingApplyTempateId, int activityId = SingApplyActivityId)
    {
        ConfigGameactivity cfgGameactivity = ConfigManager.GetConfig<ConfigGameactivity>(templateId);
        DateTime start;
        DateTime end;
        DateTime now = Util.GetServerDataTime();

        // The month comes from the second entry of the passed config's OpenTime, while the time
        // window comes from the template config.
        int month = StringUtil.FormatStr2ListInt(cfg.OpenTime, ',')[1];
        GetAcitivtyStartAndEndTime(cfgGameactivity, now.Year, month, out start, out end);

        // The month moves forward when this month's window has passed, or when now is inside the
        // window but the activity is not open. Month 12 wraps to 1.
        if (now > end || (!GameActivityManager.IsOpen(activityId) && now > start && now < end))
        {
            if (month == 12)
            {
                month = 1;
            }
            else
            {
                month += 1;
            }
        }
        return month;
    }

    /// <summary>
    /// 检查投票开启时间
    /// </summary>
    public static bool CheckVoteStartState()
    {
        return CheckVoteStartState(SingVoteAcitivityId, SingVoteTemplateId);
    }
    public static bool CheckVoteStartState(int voteActId, int tempalteId)
    {
        if (!GameActivityManager.IsOpen(voteActId))
        {
            ConfigGameactivity cfg = ConfigManager.GetConfig<ConfigGameactivity>(tempalteId);
            //下个月
            var timeDataList = StringUtil.FormatStr2IntList(cfg.OpenTime, ',');
            DateTime nowTime = Util.GetServerDataTime();
            int year = nowTime.Year;
            int month = nowTime.Month;

            DateTime start;
            DateTime end;
            GetAcitivtyStartAndEndTime(cfg, year, month, out start, out end);

            // When now is inside or after this month's window, the start date shown to the player
            // moves to next month.
            if (nowTime > end || (nowTime > start && nowTime < end))
            {
                start = start.AddMonths(1);
                end = end.AddMonths(1);
            }
            QuickTips.ShowMsg(string.Format(ConfigManager.GetConfig<ConfigErrorcode>(580009).ErrorStr, start.ToString(LanguageManager.GetWord(1001961))));
            return false;
        }
        return true;
    }

    public static void GetAcitivtyStartAndEndTime(ConfigGameactivity cfg, int year, int month, out DateTime start, out DateTime end, bool add = false)
    {
        List<int> openTimeList = StringUtil.FormatStr2IntList(cfg.OpenTime, ',');
        List<int> closeTimeList = StringUtil.FormatStr2IntList(cfg.CloseTime, ',');
        // Entries 1 to 5 are read as month, day, hour, minute and second. With fewer than six
        // entries, both times fall back to the current server time.
        if (openTimeList.Count < 6)
        {
            Log.LogError("gameactivity openTime 参数错误 id = " + SingUtil.SingApplyActivityId);
            start = Util.GetServerDataTime();
            end = Util.GetServerDataTime();
            return;
        }
        // Uses the later of the configured and requested month, so a config month of 3 with month
        // 5 requested gives 5.
        int smonth = openTimeList[1] > month ? openTimeList[1] : month;
        int emonth = closeTimeList[1] > month ? closeTimeList[1] : month;

        // add moves both months forward by one, wrapping 13 to 1 without changing the year.
        if (add)
        {
            smonth += 1;
            emonth += 1;
            if (smonth == 13)
            {
                smonth = 1;
            }
            if (emonth == 13)
            {
                emonth = 1;
            }
        }

        int eday = closeTimeList[2];
        // Days past the end of the month are clamped, so day 31 in month 4 becomes 30.
        if (eday > DateTime.DaysInMonth(year, emonth))
        {
            eday = DateTime.DaysInMonth(year, emonth);
        }
        int sday = openTimeList[2];
        if (sday > DateTime.DaysInMonth(year, smonth))
        {
            sday = DateTime.DaysInMonth(year, smonth);
        }
        start = new DateTime(year, smonth, sday, openTimeList[3], openTimeList[4], openTimeList[5]);
        end = new DateTime(year, emonth, eday, closeTimeList[3], closeTimeList[4], closeTimeList[5]);
    }
}
