/*
 * Works out, from server time, the server-open day count and the merge-day count, whether each
 * configured daily activity is shown, what state it is in, and when it next opens. It also builds
 * the per-ID activity view-object table. Each ConfigDailyactivites row supplies TimeType, OpenDay
 * and OpenTime, and most query methods branch on TimeType, pairing the n-th OpenDay entry with the
 * n-th OpenTime window. The open-server and merge-server gates run first in the visibility and
 * state checks and veto the activity outright. The static festState is rewritten by
 * GetCurFestActivity and read straight after it by canShowCurDay. The remaining helpers turn
 * weekdays and day counts into localized words, toggle February NPCs, map type names to indexes
 * and pick level-bracketed rewards.
 */
using System;
using System.Collections.Generic;
using BRIBETEC.Linq;

/// <summary>
/// All members are static. The only state is festState, the lazily built type-name map and the two
/// February NPC flags.
/// </summary>
public class DailyActivitesUtil
{
    /// <summary>
    /// Reset to NONE on every GetCurFestActivity call, then set to BEFORE or STARTING if a festival
    /// row matches; it stays NONE when no row matches. canShowCurDay reads it directly after
    /// calling that method, so it always reflects the most recent festival lookup.
    /// </summary>
    public static DailyactivitesState festState = DailyactivitesState.NONE;
    /// <summary>
    /// Filled once, on the first GetIndexByTypeName call, with localized words as keys. The keys
    /// therefore come from whatever language LanguageManager serves at that moment.
    /// </summary>
    static Dictionary<string, int> _typeNameIndexMap = new Dictionary<string, int>();

    /// <summary>
    /// Registers a specialised VO for each known activity ID. It then walks every
    /// ConfigDailyactivites row, adds a plain DailyActivityVO for any ID that has no entry yet, and
    /// calls SetDailyActivityVO(ID) on each entry that has a config row. Dictionary.Add throws
    /// ArgumentException on a duplicate key, so the passed dictionary must not already hold any
    /// hard-coded ID, and a second call on the same dictionary throws. Hard-coded entries with no
    /// config row never get SetDailyActivityVO.
    /// </summary>
    public static void AddDailyVo(Dictionary<int, DailyActivityVO> dailyActivityVo)
    {
        dailyActivityVo.Add(1, new DailyActivity1VO());
        dailyActivityVo.Add(2, new DailyActivity2VO());
        dailyActivityVo.Add(3, new DailyActivity3VO());
        dailyActivityVo.Add(4, new DailyActivity4VO());
        dailyActivityVo.Add(5, new DailyActivity5VO());
        dailyActivityVo.Add(6, new DailyActivity6VO());
        dailyActivityVo.Add(7, new DailyActivity7VO());
        dailyActivityVo.Add(8, new DailyActivity8VO());
        dailyActivityVo.Add(9, new DailyActivity9VO());
        dailyActivityVo.Add(10, new DailyActivity10VO());
        dailyActivityVo.Add(11, new DailyActivity11VO());
        dailyActivityVo.Add(12, new DailyActivity12VO());
        dailyActivityVo.Add(13, new DailyActivity13VO());
        dailyActivityVo.Add(14, new DailyActivity14VO());
        dailyActivityVo.Add(15, new DailyActivity15VO());
        dailyActivityVo.Add(16, new DailyActivityChristmasVO());
        dailyActivityVo.Add(17, new DailyActivity17VO());
        dailyActivityVo.Add(18, new DailyActivity18VO());
        dailyActivityVo.Add(19, new DailyActivity19VO());
        // Insertion order does not matter for later lookups by key, so 60 sitting among the low
        // IDs has no effect.
        dailyActivityVo.Add(60, new DailyActivity60VO());
        dailyActivityVo.Add(20, new DailyActivity20VO());
        dailyActivityVo.Add(21, new DailyActivity21VO());
        dailyActivityVo.Add(22, new DailyActivity22VO());
        dailyActivityVo.Add(23, new DailyActivity23VO());
        dailyActivityVo.Add(24, new DailyActivity24VO());
        dailyActivityVo.Add(25, new DailyActivity25VO());
        dailyActivityVo.Add(26, new DailyActivity26VO());
        dailyActivityVo.Add(27, new DailyActivity27VO());
        dailyActivityVo.Add(28, new DailyActivity28VO());
        dailyActivityVo.Add(30, new DailyActivity30VO());
        dailyActivityVo.Add(31, new DailyActivity31VO());
        dailyActivityVo.Add(32, new DailyActivity32VO());
        dailyActivityVo.Add(33, new DailyActivityWomenVO());
        dailyActivityVo.Add(34, new DailyActivity34VO());
        dailyActivityVo.Add(35, new DailyActivityChessVO());
        dailyActivityVo.Add(36, new DailyActivity36VO());
        dailyActivityVo.Add(37, new DailyActivity37VO());
        dailyActivityVo.Add(41, new DailyActivity41VO());
        dailyActivityVo.Add(42, new DailyActivity42VO());
        dailyActivityVo.Add(48, new DailyActivity48VO());
        dailyActivityVo.Add(53, new DailyActivity53VO());
        dailyActivityVo.Add(55, new DailyActivity55VO());
        dailyActivityVo.Add(56, new DailyActivity56VO());
        dailyActivityVo.Add(57, new DailyActivity57VO());
        dailyActivityVo.Add(58, new DailyActivity58VO());
        // Key 67 gets its own, separate DailyActivity58VO instance. IDs 58 and 67 share a type but
        // not an object, and each is later bound to its own ID by the config loop.
        dailyActivityVo.Add(67, new DailyActivity58VO());
        dailyActivityVo.Add(59, new DailyActivity59VO());
        dailyActivityVo.Add(61, new DailyActivity61VO());
        dailyActivityVo.Add(62, new DailyActivity62VO());
        dailyActivityVo.Add(63, new DailyActivity63VO());
        dailyActivityVo.Add(64, new DailyActivity64VO());
        dailyActivityVo.Add(66, new DailyActivity66VO());
        dailyActivityVo.Add(70, new DailyActivity70VO());
        dailyActivityVo.Add(91, new DailyActivity91VO());

        // Every config row is visited, including those that already have a specialised VO from the
        // list above.
        var cfgs = ConfigManager.GetConfigs<ConfigDailyactivites>();
        foreach (var item in cfgs)
        {
            // Only IDs without a hard-coded VO fall back to the base class; existing entries are
            // kept as they are.
            if (!dailyActivityVo.ContainsKey(item.ID))
            {
                dailyActivityVo.Add(item.ID, new DailyActivityVO());
            }
            // Runs for hard-coded and fallback entries alike, so each VO with a config row is
            // bound to its ID after construction.
            dailyActivityVo[item.ID].SetDailyActivityVO(item.ID);
        }
    }

    /// <summary>
    /// Returns true when the server-open day count rules the activity out. That happens when it is
    /// too early (OpenWhenSeverDay), on the single excluded day (ExceptOpenServiceDay), or after
    /// the last allowed day (beforeOpenServiceDay). A zero or negative field switches its check
    /// off, and the first matching check returns. Example: with OpenWhenSeverDay 3, server day 2
    /// gives true and server day 3 passes this check.
    /// </summary>
    public static bool IsFuckTheOpenServerDailyActivity(int id)
    {
        var dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        if (dailyA.OpenWhenSeverDay > 0 &&
            GlobalDefine.SeverOpen_day < dailyA.OpenWhenSeverDay)
        {
            //服务器开服天数不达标
            return true;
        }
        else if (dailyA.ExceptOpenServiceDay > 0 &&
          GlobalDefine.SeverOpen_day == dailyA.ExceptOpenServiceDay)
        {
            //排除开服天数
            return true;
        }
        else if (dailyA.beforeOpenServiceDay > 0 &&
                 GlobalDefine.SeverOpen_day > dailyA.beforeOpenServiceDay
                )
        {
            // Example: beforeOpenServiceDay 7 excludes server day 8 onward; day 7 itself is still
            // allowed.
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same idea for merge days. Every check also requires MergeServiceDays &gt;= 0, so a negative
    /// merge-day count passes all three checks and returns false. Each check is tried in order and
    /// the first match returns.
    /// </summary>
    public static bool IsFuckTheMergeServerDailyActivity(int id)
    {
        var mergeServiceDays = MergeServiceModel.MergeServiceDays;
        var dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        // Example: MergeWhenSeverDay 3 with merge day 1 returns true; merge day 3 passes.
        if (dailyA.MergeWhenSeverDay > 0
            && mergeServiceDays>=0
            && mergeServiceDays < dailyA.MergeWhenSeverDay)
        {
            //服务器合服天数不达标
            return true;
        }
        else if (dailyA.ExceptMergeServiceDay != null &&
                  mergeServiceDays >= 0&&
                 !dailyA.ExceptMergeServiceDay.Contains(mergeServiceDays))
        {
            return true;
        }
        else if (dailyA.BeforeMergeServiceDay > 0 &&
                 mergeServiceDays >= 0 &&
                 mergeServiceDays > dailyA.BeforeMergeServiceDay
                )
        {
            // Example: BeforeMergeServiceDay 5 excludes merge day 6 onward.
            return true;
        }
        return false;
    }
    /// <summary>
    /// Decides whether the activity appears for the given date. intD is compared as a weekday for
    /// TimeType 1 and 2, while MonthValue and dayValue drive TimeType 3 and 4. A gate veto returns
    /// false even when isContainAllDay is true; past the gates, isContainAllDay forces true at the
    /// end. ID 41 is decided by the festival table, and OtherlisteType rows are always shown once
    /// the gates pass.
    /// </summary>
    public static bool canShowCurDay(ConfigDailyactivites dailyA, int intD, int MonthValue, int dayValue, bool isContainAllDay = false)
    {
        if (IsFuckTheOpenServerDailyActivity(dailyA.ID) || IsFuckTheMergeServerDailyActivity(dailyA.ID))
        {
            return false;
        }
        List<List<int>> opDayLists = dailyA.OpenDay;
        bool isShow = false;
        // ID 41 ignores OpenDay entirely. GetCurFestActivity must run first because it refreshes
        // festState, which is then the only input read here.
        if (dailyA.ID == 41)
        {
            //节日活动表
            GetCurFestActivity();
            if (festState == DailyactivitesState.STARTING || festState == DailyactivitesState.ALLTIME)
            {
                isShow = true;
            }
            return isShow;
        }
        // Returns before any time-type check, so these rows show on every day that passes the
        // gates.
        if (dailyA.LargeTypeName == DailyActivitesModel.OtherlisteType)
        {
            isShow = true;
            return isShow;
        }
        // Each OpenDay entry is [startMonth, startDay, endMonth, endDay], inclusive at both ends.
        // The loop stops at the first range that holds the date. Example: entry [12,20,12,31] with
        // Dec 25 gives 12 == 12 and 25 >= 20 for the first test, and 25 <= 31 for the second, so
        // the activity is shown.
        if (dailyA.TimeType == 3 || dailyA.TimeType == 4)
        {
            // 开服时间 ==3  月日时分到月日时分  开服时间X闭服时间 ==4  月日时分到月日时分
            foreach (var item in opDayLists)
            {
                // Despite its name, this is true when the date is on or after the start month/day
                // in item[0], item[1].
                bool beforeEndDay = (MonthValue > item[0] || (MonthValue == item[0] && (dayValue >= item[1])));
                // Despite its name, this is true when the date is on or before the end month/day
                // in item[2], item[3].
                bool afterStartDay = (MonthValue < item[2] || (MonthValue == item[2] && (dayValue <= item[3])));
                if (beforeEndDay)
                {
                    if (afterStartDay)
                    {
                        isShow = true;
                        break;
                    }
                }
            }
        }
        else if (dailyA.TimeType == 2)
        {
            //开服时间 == 2 表示月日时分，时分重叠  开服月日X闭服月日
            foreach (var item in opDayLists)
            {
                // Each entry is an inclusive [from, to] pair compared with intD. The loop does not
                // break, but isShow is only ever set to true, so the outcome is the same. Example:
                // [1,5] with intD 3 is shown.
                if (intD >= item[0] && intD <= item[1])
                {
                    isShow = true;
                }
            }
        }
        else if (IsWeekDay(dailyA, intD) || IsServerOpenDay(dailyA, intD))
        {
            isShow = true;
        }
        else if (dailyA.TimeType == 1 && GetTheNextFuckOpenTimeOfActivity(dailyA.ID) != -1)
        {
            isShow = true;
        }
        else if (dailyA.TimeType == 6 && GetTheNextFuckOpenTimeOfActivity(dailyA.ID) != -1)
        {
            //合服时间==6
            isShow = true;
        }
        // This only overrides the time rules; a gate veto at the top has already returned false.
        if (isContainAllDay)
        {
            isShow = true;
        }
        return isShow;
    }

    /// <summary>
    /// Builds an "H:MM" start-time string for the activity's relevant window. It returns
    /// LanguageManager word 1000516 instead when the config pairing is inconsistent, when a window
    /// list is empty, or when the window runs 0:00–24:00. For TimeType 1 on an unlisted weekday it
    /// returns the day-distance word from GetChineseDesc. Branches that match nothing return the
    /// empty string.
    /// </summary>
    public static string GetCurActivityStartTime(int id)
    {
        DateTime date = Util.GetServerDataTime();
        // Seconds since midnight of server time. Example: 14:05:30 gives 50730.
        int dateNum = date.Hour * 3600 + date.Minute * 60 + date.Second;
        // 1 for Monday through 7 for Sunday, taken from the server clock.
        int intWeek = getWeekDay(date.Year, date.Month, date.Day);

        ConfigDailyactivites dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        List<List<int>> opDayLists = dailyA.OpenDay;
        string result = "";
        if (dailyA.TimeType == 3 || dailyA.TimeType == 4)
        {
            //开服时间  ==3  月日时分到月日时分  开服时间X闭服时间  ==4  月日时分到月日时分
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            result = "";
            // j walks OpenDay in step with OpenTime, so the n-th time window is paired with the
            // n-th date range.
            int j = 0;
            foreach (var item in openTime)
            {
                // Fewer date ranges than time windows is treated as bad config: it is logged and
                // the fallback word is returned.
                if (opDayLists.Count < j + 1)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return LanguageManager.GetWord(1000516);
                }
                if (opDayLists[j].Count < 4)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return LanguageManager.GetWord(1000516);
                }
                int start_mon = opDayLists[j][0];
                int start_day = opDayLists[j][1];
                int end_mon = opDayLists[j][2];
                int end_day = opDayLists[j][3];
                j++;
                if (item.Count == 0)
                {
                    return LanguageManager.GetWord(1000516);
                }
                // A window must hold a multiple of four values, but only the first four (startH,
                // startM, endH, endM) are read. A malformed window is logged and skipped, and
                // result keeps the previous window's text.
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                // 0:00 to 24:00 means the activity runs all day, so a word is returned instead of
                // a clock time.
                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return LanguageManager.GetWord(1000516);
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                // Only the minutes are zero-padded. Example: [9,5,…] gives "9:05" and [19,30,…]
                // gives "19:30".
                if (item[1] < 10)
                {
                    result = item[0] + ":0" + item[1];
                }
                else
                {
                    result = item[0] + ":" + item[1];
                }
                // The loop stops at the first window whose pairing satisfies the condition below;
                // if none does, the text of the last well-formed window is returned.
                if (dailyA.TimeType == 4)
                {
                    if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day && dateNum < startTime) ||
                   (date.Month <= end_mon && (date.Month != end_mon || date.Day < end_day || dateNum < endTime) && (dateNum < startTime || dateNum < endTime)))
                    {
                        break;
                    }
                }
                else
                if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day))
                {
                    break;
                }
            }
        }
        else if (dailyA.TimeType == 2)
        {
            // This branch uses the same pairing, but each OpenDay entry needs only [start, end],
            // and only end is compared with today's weekday.
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            // 开服时间 == 2 表示月日时分，时分重叠
            result = "";
            int i = 0;
            foreach (var item in openTime)
            {
                if (opDayLists.Count < i + 1)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return LanguageManager.GetWord(1000516);
                }
                if (opDayLists[i].Count < 2)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return LanguageManager.GetWord(1000516);
                }
                int start = opDayLists[i][0];
                int end = opDayLists[i][1];
                i++;
                if (item.Count == 0)
                {
                    return LanguageManager.GetWord(1000516);
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return LanguageManager.GetWord(1000516);
                }
                int hour = item[0];
                int min = item[1];
                int endHour = item[2];
                int endMin = item[3];
                if (item[1] < 10)
                {
                    result = item[0] + ":0" + item[1];
                }
                else
                {
                    result = item[0] + ":" + item[1];
                }
                // Stops at the first window whose end weekday is today or later. Example: end 5 on
                // a Wednesday (3) breaks with that window's time.
                if (intWeek <= end)
                {
                    break;
                }
            }
        }
        else if (IsWeekDay(dailyA, intWeek) || IsServerOpenDay(dailyA, intWeek))
        {
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            result = "";
            // 开服时间 == 1 表示周一到周日
            foreach (var item in openTime)
            {
                if (item.Count == 0)
                {
                    return LanguageManager.GetWord(1000516);
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return LanguageManager.GetWord(1000516);
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                // An upcoming window and a running window both report their start time, and the
                // first match in list order wins. Example: windows [10,0,11,0] and [20,0,21,0] at
                // 15:00 skip the first (ended) and give "20:00". If every window has ended, result
                // stays "".
                if (dateNum < startTime)
                {
                    if (item[1] < 10)
                    {
                        result = item[0] + ":0" + item[1];
                    }
                    else
                    {
                        result = item[0] + ":" + item[1];
                    }
                    break;
                }
                else if (dateNum <= endTime)
                {
                    if (item[1] < 10)
                    {
                        result = item[0] + ":0" + item[1];
                    }
                    else
                    {
                        result = item[0] + ":" + item[1];
                    }
                    break;
                }
            }
        }
        else if (dailyA.TimeType == 1)
        {
            //周天最大，next为1+1为下周一，下周一为最小
            int next = GetNextActivityLeftDay(dailyA);
            return GetChineseDesc(next);
        }
        else if (dailyA.TimeType == 6)
        {
            //下开启服天数如果为空 计算到下次开启具体文字
            int nextOpenTime = GetTheNextFuckOpenTimeOfActivity(dailyA.ID);
            if (nextOpenTime<=0)
            {
                return "";
            }
        }
        return result;
    }

    //下次存在的时间
    public static int GetTheNextFuckOpenTimeOfActivity(int id)
    {
        DateTime now = Util.GetServerDataTime();
        int nowutc = Util.GetServerTime();
        ConfigDailyactivites dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        List<List<int>> opDayLists = dailyA.OpenDay;
        List<List<int>> openTimeList = StringUtil.FormatStr2Int2D(dailyA.OpenTime);

        if (dailyA.TimeType == 1)
        {
            //周几开启
            if (dailyA.beforeOpenServiceDay > 0 &&
                GlobalDefine.SeverOpen_day > dailyA.beforeOpenServiceDay)
            {
                //开服天数之前
                return -1;
            }
            // Open when now lies in [start, end) of the first window on any listed weekday, with
            // the dates built by Util for the current week.
            if (opDayLists[0].Any(v => {
                return now >= Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(now, v, openTimeList[0][0], openTimeList[0][1], 0)
                            && now < Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(now, v, openTimeList[0][2], openTimeList[0][3], 0);
                }))
            {
                return 0;
            }
            // Builds each listed weekday's start timestamp for this week, sorted ascending; the
            // first one strictly after now is the next opening.
            List<int> nextOpenTimeList = opDayLists[0].Select(v => {
                return Util.CovertDateTimeInt(Util.GetDateTimeByDateAndDayOfWeekAndHourAndMin(now, v, openTimeList[0][0], openTimeList[0][1], 0));
              }).OrderBy(v => v).ToList();
            // FirstOrDefault yields 0 when every start has passed, which is why 0 means "wrap".
            // Example: days {1,3} on a Thursday have both passed, so Monday's start plus
            // SECONDS_PER_WEEK is returned.
            int nextOpenTime = nextOpenTimeList.FirstOrDefault(v => v > nowutc);
            if (nextOpenTime != 0)
            {
                return nextOpenTime;
            }
            return nextOpenTimeList[0] + ConstTime.SECONDS_PER_WEEK;
        }
        else if(dailyA.TimeType == 2)
        {
            Log.LogError(string.Format("[dailyactivity-{0}]时间类型有问题 找张三",dailyA.ID));
            return 0;
        }
        else if (dailyA.TimeType == 3)
        {
            //几月几日到几月几日
            if (opDayLists.Any(v => {
                // For each range this checks whether now lies between the start day at the
                // window's start time and the end day at the window's end time.
                return nowutc >= Util.GetUtcTimeByDateAndMonthAndDayAndHourAndMin(now, v[0], v[1], openTimeList[0][0], openTimeList[0][1], 0)
                            && nowutc < Util.GetUtcTimeByDateAndMonthAndDayAndHourAndMin(now, v[2], v[3], openTimeList[0][2], openTimeList[0][3], 0);
                }))
            {
                return 0;
            }
            // Start timestamps of every range in the current year, sorted ascending; when all have
            // passed, the earliest plus 365 days of seconds is returned.
            List<int> nextOpenTimeList = opDayLists.Select(v => {
                return Util.GetUtcTimeByDateAndMonthAndDayAndHourAndMin(now, v[0], v[1], openTimeList[0][0], openTimeList[0][1], 0);
              }).OrderBy(v => v).ToList();
            int nextOpenTime = nextOpenTimeList.FirstOrDefault(v => v > nowutc);
            if (nextOpenTime != 0)
            {
                return nextOpenTime;
            }
            return nextOpenTimeList[0] + ConstTime.SECONDS_PER_DAY * 365;
        }
        else if (dailyA.TimeType == 4)
        {
            //几月几日到几月几日
            int nowmonth = now.Month, nowday = now.Day, nowhour = now.Hour, nowmin = now.Minute;
            if (opDayLists.Any(v=>{
                // Unlike type 3, this compares month, day, hour and minute each against its own
                // bound rather than as one combined timestamp.
                return nowmonth >= v[0] && nowday >= v[1] && nowhour >= openTimeList[0][0] && nowmin >= openTimeList[0][1]
                       && nowmonth <= v[2] && nowday <= v[3] && nowhour <= openTimeList[0][2] && nowmin < openTimeList[0][3];
            }))
            {
                return 0;
            }
            List<int> nextOpenTimeList = opDayLists.Select(v => {
                return Util.GetUtcTimeByDateAndMonthAndDayAndHourAndMin(now, v[0], v[1], openTimeList[0][0], openTimeList[0][1], 0);
            }).OrderBy(v => v).ToList();
            int nextOpenTime = nextOpenTimeList.FirstOrDefault(v => v > nowutc);
            if (nextOpenTime != 0)
            {
                return nextOpenTime;
            }
            return nextOpenTimeList[0] + ConstTime.SECONDS_PER_DAY * 365;
        }
        else if (dailyA.TimeType == 5)
        {
            //开服第几天到哪天
            int startServiceDay = opDayLists[0][0];
            int serviceGoneDay = GlobalDefine.SeverOpen_day - startServiceDay;
            if (serviceGoneDay > 0)
            {
                return -1;
            }
            // Today's start time shifted forward by the days remaining. Example: start day 5 on
            // server day 3 gives serviceGoneDay -2, so today's start plus 2 days.
            int nextOpenTime = Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), openTimeList[0][0], openTimeList[0][1], 0) - serviceGoneDay * ConstTime.SECONDS_PER_DAY;
            // On the day itself it returns -1 after the window end, 0 inside the window, and
            // today's start timestamp before it.
            if (serviceGoneDay==0)
            {
                //当天已开启
                int todayEndTimeStamp = Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), openTimeList[0][2], openTimeList[0][3], 0);
                if (nowutc>= todayEndTimeStamp)
                {
                    return -1;
                }else if (nowutc>=nextOpenTime)
                {
                    return 0;
                }
            }
            return nextOpenTime;
        }
        else if (dailyA.TimeType == 6)
        {
            if (!MergeServiceModel.IsServiceMerged)
            {
                return -1;
            }
            var mergeServiceDays = MergeServiceModel.MergeServiceDays;
            //合服第几天到哪天
            var stillAvaiableDays = opDayLists[0].Where(v => v >= mergeServiceDays).ToList();
            if (stillAvaiableDays.Count == 0)
            {
                return -1;
            }
            int startServiceDay = stillAvaiableDays.Min();
            int serviceGoneDay = mergeServiceDays - startServiceDay;
            int nextOpenTime = Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), openTimeList[0][0], openTimeList[0][1], 0) - serviceGoneDay * ConstTime.SECONDS_PER_DAY;
            // As with type 5, on the start day itself it returns -1 after the window end, 0 inside
            // the window, and otherwise the start timestamp.
            if (serviceGoneDay == 0)
            {
                //当天已开启
                int todayEndTimeStamp = Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), openTimeList[0][2], openTimeList[0][3], 0);
                if (nowutc >= todayEndTimeStamp)
                {
                    return -1;
                }
                else if (nowutc >= nextOpenTime)
                {
                    return 0;
                }
            }
            return nextOpenTime;
        }
        return -1;
    }
    /// <summary>
    /// Returns the days from today to the next listed weekday, from 1 to 7. FirstOrDefault takes
    /// the first entry, in list order, that is at least today; if none exists it wraps to the first
    /// entry. Example: list {2,5} on Saturday (6) finds nothing, wraps to 2 and gives 7 - 6 + 2 =
    /// 3. When today itself is listed, the last formula gives 7.
    /// </summary>
    public static int GetNextActivityLeftDay(ConfigDailyactivites dailyA)
    {

        int weekDay = GetWeekDayNow();

        int next = dailyA.OpenDay[0].FirstOrDefault(v => v >= weekDay);

        if (next == 0)
        {
            next = dailyA.OpenDay[0][0];
        }
        if (next > weekDay)
        {
            return (next - weekDay);
        }
        return (7 - weekDay + next);
    }

    /// <summary>
    /// True only for TimeType 1 rows whose first OpenDay list contains intD.
    /// </summary>
    public static bool IsWeekDay(ConfigDailyactivites dailyA, int intD)
    {
        if (dailyA.OpenDay[0].Contains(intD) && dailyA.TimeType == 1)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// True for TimeType 5 rows whose first OpenDay list contains the current server-open day. intD
    /// is not read.
    /// </summary>
    public static bool IsServerOpenDay(ConfigDailyactivites dailyA, int intD)
    {
        if (dailyA.OpenDay[0].Contains(GlobalDefine.SeverOpen_day) && dailyA.TimeType == 5)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Mirrors GetCurActivityStartTime but returns seconds since midnight of the chosen window
    /// start. It returns 0 where the string version returns the fallback word, days × 86400 for
    /// TimeType 1 on an unlisted weekday, and the next-open value for TimeType 6. The attribute
    /// makes every caller get a compiler warning.
    /// </summary>
    [Obsolete("这个接口已遗弃，获取活动下次开启时间用[GetTheNextFuckOpenTimeOfActivity]")]
    public static int GetCurActivityStartTimeInt(int id)
    {
        DateTime date = Util.GetServerDataTime();
        int dateNum = date.Hour * 3600 + date.Minute * 60 + date.Second;
        int intWeek = getWeekDay(date.Year, date.Month, date.Day);
        ConfigDailyactivites dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        List<List<int>> opDayLists = dailyA.OpenDay;
        int result = 0;
        if (dailyA.TimeType == 3 || dailyA.TimeType == 4)
        {
            //开服时间  ==3  月日时分到月日时分  开服时间X闭服时间  ==4  月日时分到月日时分
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            result = 0;
            int j = 0;
            foreach (var item in openTime)
            {
                if (opDayLists.Count < j + 1)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return 0;
                }
                if (opDayLists[j].Count < 4)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return 0;
                }
                int start_mon = opDayLists[j][0];
                int start_day = opDayLists[j][1];
                int end_mon = opDayLists[j][2];
                int end_day = opDayLists[j][3];
                j++;
                if (item.Count == 0)
                {
                    return 0;
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return 0;
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                // Example: window [19,30,…] gives 19 × 3600 + 30 × 60 = 70200.
                result = item[0] * 3600 + item[1] * 60;
                if (dailyA.TimeType == 4)
                {
                    if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day && dateNum < startTime) ||
                   (date.Month <= end_mon && (date.Month != end_mon || date.Day < end_day || dateNum < endTime) && (dateNum < startTime || dateNum < endTime)))
                    {
                        break;
                    }
                }
                else
                if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day))
                {
                    break;
                }
            }
        }
        else if (dailyA.TimeType == 2)
        {
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            // 开服时间 == 2 表示月日时分，时分重叠
            result = 0;
            int i = 0;
            foreach (var item in openTime)
            {
                if (opDayLists.Count < i + 1)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return 0;
                }
                if (opDayLists[i].Count < 2)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return 0;
                }
                int start = opDayLists[i][0];
                int end = opDayLists[i][1];
                i++;
                if (item.Count == 0)
                {
                    return 0;
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return 0;
                }
                int hour = item[0];
                int min = item[1];
                int endHour = item[2];
                int endMin = item[3];
                result = item[0] * 3600 + item[1] * 60;
                if (intWeek <= end)
                {
                    break;
                }
            }
        }
        else if (IsWeekDay(dailyA, intWeek) || IsServerOpenDay(dailyA, intWeek))
        {
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            result = 0;
            // 开服时间 == 1 表示周一到周日
            foreach (var item in openTime)
            {
                if (item.Count == 0)
                {
                    return 0;
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return 0;
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                if (dateNum < startTime)
                {
                    result = item[0] * 3600 + item[1] * 60;
                    break;
                }
                else if (dateNum <= endTime)
                {
                    result = item[0] * 3600 + item[1] * 60;
                    break;
                }
            }
        }
        else if (dailyA.TimeType == 1)
        {
            //周天最大，next为1+1为下周一，下周一为最小
            int next = GetNextActivityLeftDay(dailyA);
            // Example: 3 days until the next listed weekday gives 259200.
            result = next * 3600 * 24;
        }
        else if (dailyA.TimeType == 6)
        {
            result = GetTheNextFuckOpenTimeOfActivity(dailyA.ID);
        }
        return result;
    }
    /// <summary>
    /// Returns NONE when a gate rules the activity out; otherwise it derives the state from the
    /// time rules alone. For TimeType 3 and 4, canShowCurDay must accept today, or the state stays
    /// NONE. Empty windows, all-day windows and short date entries mostly return ALLTIME rather
    /// than NONE.
    /// </summary>
    public static DailyactivitesState GetActivityStateByOnlyTime(int id)
    {
        if (IsFuckTheOpenServerDailyActivity(id) || IsFuckTheMergeServerDailyActivity(id))
        {
            return DailyactivitesState.NONE;
        }
        DateTime date = Util.GetServerDataTime();
        int dateNum = date.Hour * 3600 + date.Minute * 60 + date.Second;
        int intWeek = getWeekDay(date.Year, date.Month, date.Day);
        ConfigDailyactivites dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        List<List<int>> opDayLists = dailyA.OpenDay;
        DailyactivitesState state = DailyactivitesState.NONE;
        if (dailyA.TimeType == 3 || dailyA.TimeType == 4)
        {
            //开服时间  ==3  月日时分到月日时分  开服时间X闭服时间  ==4  月日时分到月日时分
            bool show = canShowCurDay(dailyA, intWeek, date.Month, date.Day);
            if (show)
            {
                List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
                int j = 0;
                foreach (var item in openTime)
                {
                    if (opDayLists[j].Count < 4)
                    {
                        Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                        return DailyactivitesState.ALLTIME;
                    }
                    int start_mon = opDayLists[j][0];
                    int start_day = opDayLists[j][1];
                    int end_mon = opDayLists[j][2];
                    int end_day = opDayLists[j][3];
                    j++;
                    if (item.Count == 0)
                    {
                        return DailyactivitesState.ALLTIME;
                    }
                    if (item.Count % 4 != 0)
                    {
                        Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                        continue;
                    }

                    if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                    {
                        return DailyactivitesState.ALLTIME;
                    }
                    int startTime = item[0] * 3600 + item[1] * 60;
                    int endTime = item[2] * 3600 + item[3] * 60;
                    if (dailyA.TimeType == 4)
                    {
                        //合服时间比较
                        if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day && dateNum < startTime))
                        {
                            state = DailyactivitesState.BEFORE;
                            break;
                        }

                        else if (date.Month > end_mon || (date.Month == end_mon && date.Day >= end_day && dateNum >= endTime))
                        {
                            // Continuing lets a later range in the list turn the state back to
                            // BEFORE or STARTING.
                            state = DailyactivitesState.END;
                            continue;
                        }
                        else if (dateNum < startTime)
                        {
                            state = DailyactivitesState.BEFORE;
                            break;
                        }
                        else if (dateNum >= endTime)
                        {
                            state = DailyactivitesState.END;
                            break;
                        }
                        else
                        {
                            state = DailyactivitesState.STARTING;
                            break;
                        }
                    }
                    // Type 3 applies the daily window only on the start and end days; days in
                    // between are STARTING at any hour. Example: range 5/1–5/3 with window
                    // 10:00–12:00 on 5/2 at 08:00 is STARTING.
                    if (date.Month < start_mon || (date.Month == start_mon && date.Day <= start_day && dateNum < startTime))
                    {
                        state = DailyactivitesState.BEFORE;
                        break;
                    }
                    // END does not break, so a later range can still yield BEFORE or STARTING; END
                    // survives only if every range has passed.
                    if (date.Month > end_mon || (date.Month == end_mon && date.Day >= end_day && dateNum >= endTime))
                    {
                        state = DailyactivitesState.END;
                    }
                    else
                    {
                        state = DailyactivitesState.STARTING;
                        break;
                    }
                }
            }
        }
        else if (dailyA.TimeType == 2)
        {
            // Type 2 with no OpenDay entries is logged and stays NONE.
            if (opDayLists.Count == 0)
            {
                Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                return state;
            }
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            int i = 0;
            foreach (var item in openTime)
            {
                if (opDayLists.Count < i + 1)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return DailyactivitesState.NONE;
                }
                if (opDayLists[i].Count < 2)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    return DailyactivitesState.ALLTIME;
                }
                int start = opDayLists[i][0];
                int end = opDayLists[i][1];
                i++;
                if (item.Count == 0)
                {
                    return DailyactivitesState.ALLTIME;
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return DailyactivitesState.ALLTIME;
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                // BEFORE only on the start weekday before the start time, and END on the end
                // weekday after the end time. STARTING covers any weekday inside [start, end]
                // otherwise. Example: [1,5] on Wednesday is STARTING; Monday at 08:00 with a 10:00
                // start is BEFORE.
                if (intWeek == start && dateNum < startTime)
                {
                    state = DailyactivitesState.BEFORE;
                    break;

                }
                else if (intWeek == end && dateNum > endTime)
                {
                    state = DailyactivitesState.END;
                }
                else if (intWeek >= start && intWeek <= end)
                {
                    state = DailyactivitesState.STARTING;
                    break;
                }
            }
        }
        else if (IsWeekDay(dailyA, intWeek) || IsServerOpenDay(dailyA, intWeek))
        {
            // On a listed day, windows are scanned in order: BEFORE if the first one not yet ended
            // is still ahead, STARTING if now is inside it, and END only when all have ended.
            List<List<int>> openTime = RecyclePoolControl.GetCacheList<List<List<int>>>(dailyA.OpenTime, false);
            state = DailyactivitesState.NONE;
            foreach (var item in openTime)
            {
                if (item.Count == 0)
                {
                    return DailyactivitesState.ALLTIME;
                }
                if (item.Count % 4 != 0)
                {
                    Log.LogError("活动时间段配置有问题ID:" + dailyA.ID);
                    continue;
                }

                if (item[0] == 0 && item[1] == 0 && item[3] == 0 && item[2] == 24)
                {
                    return DailyactivitesState.ALLTIME;
                }
                int startTime = item[0] * 3600 + item[1] * 60;
                int endTime = item[2] * 3600 + item[3] * 60;
                if (dateNum < startTime)
                {
                    state = DailyactivitesState.BEFORE;
                    break;
                }
                else if (dateNum > endTime)
                {
                    state = DailyactivitesState.END;
                }
                else
                {
                    state = DailyactivitesState.STARTING;
                    break;
                }
            }
        }
        else if (dailyA.TimeType == 1)
        {
            // A TimeType 1 activity on an unlisted weekday is always reported as BEFORE.
            state = DailyactivitesState.BEFORE;
        }

        else if (dailyA.TimeType == 1 && dailyA.LargeTypeName == DailyActivitesModel.OtherlisteType)
        {
            state = DailyactivitesState.BeforeDay;
        }

        else if (dailyA.TimeType == 6)
        {
            // -1 maps to END and 0 to STARTING. A start more than 86400 s after today's 00:00
            // timestamp is BeforeDay; anything sooner is BEFORE. Example: tomorrow at 10:00 is
            // 122400 s after midnight, so BeforeDay; today at 20:00 is 72000 s, so BEFORE.
            int nextOpenTime = GetTheNextFuckOpenTimeOfActivity(dailyA.ID);
            if (nextOpenTime == -1)
            {
                state = DailyactivitesState.END;
            }
            else if (nextOpenTime == 0)
            {
                state = DailyactivitesState.STARTING;
            }else if (nextOpenTime - Util.GetUtcTimeByDateAndHourAndMin(Util.GetServerDataTime(), 0, 0, 0) > 86400)
            {
                //下次还不在24小时内
                state = DailyactivitesState.BeforeDay;
            }
            else if (nextOpenTime > 0)
            {
                //下次在24小时内
                state = DailyactivitesState.BEFORE;
            }
        }
        return state;
    }

    /// <summary>
    /// For TimeType 1 OtherlisteType rows, returns the name of the first listed weekday strictly
    /// after today. Example: list {2,6} on Wednesday gives 6. When no later day is listed, or for
    /// any other row, index stays 0 and GetWeekDayName falls back to word 1000517.
    /// </summary>
    public static string GetActivityStartWeekNameByOnlyTime(int id)
    {
        DateTime date = Util.GetServerDataTime();
        int intWeek = getWeekDay(date.Year, date.Month, date.Day);
        int index = 0;
        ConfigDailyactivites dailyA = ConfigManager.GetConfig<ConfigDailyactivites>(id);
        if (dailyA.TimeType == 1 && dailyA.LargeTypeName == DailyActivitesModel.OtherlisteType)
        {
            //开服时间 == 1 表示周一到周日
            foreach (var item in dailyA.OpenDay[0])
            {
                if (intWeek < item)
                {
                    index = item;
                    break;
                }
            }
        }
        return GetWeekDayName(index);
    }
    /// <summary>
    /// Walks the festival rows in order and returns the first one that has not ended. festState is
    /// set to BEFORE if that festival has not started and to STARTING if it is running.
    /// FestivalStart and FestivalEnd hold month, day and an optional hour. Row order matters,
    /// because an earlier upcoming row wins over a later running one. If every row has ended, row 0
    /// is returned with festState left NONE.
    /// </summary>
    public static ConfigFestivalconfig GetCurFestActivity()
    {
        festState = DailyactivitesState.NONE;
        DateTime date = Util.GetServerDataTime();
        List<ConfigBase> fesConfig = ConfigManager.GetConfigs<ConfigFestivalconfig>();
        var i = fesConfig.GetEnumerator();
        while (i.MoveNext())
        {
            ConfigFestivalconfig config = i.Current as ConfigFestivalconfig;
            int mon = config.FestivalStart[0];
            int day = config.FestivalStart[1];
            int endM = config.FestivalEnd[0];
            int endD = config.FestivalEnd[1];
            // A start date still ahead in month/day terms means BEFORE, whatever the hour.
            if (date.Month < mon || (date.Month == mon && date.Day < day))
            {
                festState = DailyactivitesState.BEFORE;
                return config;
            }
            else if (date.Month <= endM)
            {
                // Reached when today is on or before the end month/day; the hour checks below can
                // still change the outcome.
                if (date.Month != endM || date.Day <= endD)
                {
                    // When today's day-of-month equals the start day and a start hour is
                    // configured, earlier hours count as BEFORE.
                    if (date.Day == day)
                    {
                        if (config.FestivalStart.Count >= 3)
                        {
                            int startH = config.FestivalStart[2];
                            if (date.Hour < startH)
                            {
                                festState = DailyactivitesState.BEFORE;
                                return config;
                            }
                        }
                    }
                    else if (date.Day == endD)
                    {
                        // On the end day, an hour at or after the configured end hour means the
                        // festival is over, so the next row is tried.
                        if (config.FestivalEnd.Count >= 3)
                        {
                            int endH = config.FestivalEnd[2];
                            if (date.Hour >= endH)
                            {
                                continue;
                            }
                        }
                    }
                    festState = DailyactivitesState.STARTING;
                    return config;
                }
            }
        }
        // Falls back to the first row when nothing matched; festState is still NONE from the reset
        // at the top.
        return fesConfig[0] as ConfigFestivalconfig;
    }
    /// <summary>
    /// Returns 1 for Monday through 7 for Sunday, based on the server clock. y, m and d are not
    /// read, so the result is always today's weekday.
    /// </summary>
    public static int getWeekDay(int y, int m, int d)
    {
        DateTime date = Util.GetServerDataTime();
        int indexWeek = (int)date.DayOfWeek;
        if (indexWeek == 0)
        {
            indexWeek = 7;
        }
        return indexWeek;
    }
    /// <summary>
    /// Same mapping as getWeekDay: DayOfWeek 0 (Sunday) becomes 7, so the week runs 1–7 from
    /// Monday.
    /// </summary>
    public static int GetWeekDayNow()
    {
        DateTime date = Util.GetServerDataTime();
        int indexWeek = (int)date.DayOfWeek;
        if (indexWeek == 0)
        {
            indexWeek = 7;
        }
        return indexWeek;
    }
    /// <summary>
    /// Weekdays 1–7 map to words 1000518–1000524; any other value, including the 0 from
    /// GetActivityStartWeekNameByOnlyTime, gives word 1000517.
    /// </summary>
    public static string GetWeekDayName(int weekIndex)
    {
        string name = LanguageManager.GetWord(1000517);
        switch (weekIndex)
        {
            case 1:
                name = LanguageManager.GetWord(1000518);
                break;
            case 2:
                name = LanguageManager.GetWord(1000519);
                break;
            case 3:
                name = LanguageManager.GetWord(1000520);
                break;
            case 4:
                name = LanguageManager.GetWord(1000521);
                break;
            case 5:
                name = LanguageManager.GetWord(1000522);
                break;
            case 6:
                name = LanguageManager.GetWord(1000523);
                break;
            case 7:
                name = LanguageManager.GetWord(1000524);
                break;
        }
        return name;
    }
    /// <summary>
    /// Day counts 1–7, as produced by GetNextActivityLeftDay, map to words 1000525–1000531; other
    /// values give word 1000517.
    /// </summary>
    public static string GetChineseDesc(int index)
    {
        string desc = LanguageManager.GetWord(1000517);
        switch (index)
        {
            case 1:
                desc = LanguageManager.GetWord(1000525);
                break;
            case 2:
                desc = LanguageManager.GetWord(1000526);
                break;
            case 3:
                desc = LanguageManager.GetWord(1000527);
                break;
            case 4:
                desc = LanguageManager.GetWord(1000528);
                break;
            case 5:
                desc = LanguageManager.GetWord(1000529);
                break;
            case 6:
                desc = LanguageManager.GetWord(1000530);
                break;
            case 7:
                desc = LanguageManager.GetWord(1000531);
                break;
        }
        return desc;
    }

    /// <summary>
    /// These flags record whether each NPC group has been created, so repeated calls send create or
    /// remove events only when the state changes.
    /// </summary>
    static bool day7_13_isAct = false;
    static bool day14_16_isAct = false;
    /// <summary>
    /// In February only, compares today's day-of-month with [ConstValue, ConstValueEx] of const
    /// rows 22009 and 22010. It creates or removes NPCs 2301–2303 and 2304–2306 when today enters
    /// or leaves each range. Outside February it returns without sending events or touching the
    /// flags.
    /// </summary>
    public static void CheckDailyClientSceneRole()
    {
        DateTime date = Util.GetServerDataTime();
        if (date.Month == 2)
        {
            // 专门判断 做特殊处理
            ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(22009); if (cfg == null) { return; }
            // The range is inclusive. Example: bounds 7 and 13 on day 10 send the create events
            // once and set the flag; day 14 sends the remove events once.
            if (date.Day >= cfg.ConstValue && date.Day <= cfg.ConstValueEx)
            {
                if (day7_13_isAct == false)
                {
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2301);
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2302);
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2303);
                    day7_13_isAct = true;
                }
            }
            else
            {
                if (day7_13_isAct == true)
                {
                    day7_13_isAct = false;
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2301);
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2302);
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2303);
                }
            }
            cfg = ConfigManager.GetConfig<ConfigConstconfig>(22010);
            if (date.Day >= cfg.ConstValue && date.Day <= cfg.ConstValueEx)
            {
                if (day14_16_isAct == false)
                {
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2304);
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2305);
                    EventManager.Send(EventEnum.OnTaskCreateNpc, 2306);
                    day14_16_isAct = true;
                }
            }
            else
            {
                if (day14_16_isAct == true)
                {
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2304);
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2305);
                    EventManager.Send(EventEnum.OnTaskRemoveNpc, 2306);
                    day14_16_isAct = false;
                }
            }
        }
    }

    /// <summary>
    /// Maps a localized type name to 1–5; an unknown name returns 1. The map is built on the first
    /// call and reused afterwards.
    /// </summary>
    public static int GetIndexByTypeName(string typeName)
    {
        int index = 1;
        // The map is empty only before the first call, so the five Add calls run once.
        if(_typeNameIndexMap.Count == 0)
        {
            _typeNameIndexMap.Add(LanguageManager.GetWord(1000532), 1);
            _typeNameIndexMap.Add(LanguageManager.GetWord(1000533), 2);
            _typeNameIndexMap.Add(LanguageManager.GetWord(1000504), 3);
            _typeNameIndexMap.Add(LanguageManager.GetWord(1000534), 4);
            _typeNameIndexMap.Add(LanguageManager.GetWord(1000503), 5);
        }
        if (_typeNameIndexMap.ContainsKey(typeName))
            index = _typeNameIndexMap[typeName];
        return index;
    }

    /// <summary>
    /// Reads the level limit from const row 41005, truncating ConstValue to int; returns 0 when the
    /// row is missing.
    /// </summary>
    public static int GetWillOpenLevelLimit()
    {
        int limitLevel = 0;
        ConfigConstconfig config = ConfigManager.GetConfig<ConfigConstconfig>(41005);
        if (config != null)
        {
            limitLevel = (int)config.ConstValue;
        }
        return limitLevel;
    }

    /// <summary>
    /// Parses the reward string into rows of [minLevel, maxLevel, values…] and returns the values
    /// of the first row where minLevel &lt;= player level &lt; maxLevel. Example: rows
    /// [1,10,501,502] and [10,20,503] at level 10 give [503]. Rows with fewer than two values are
    /// skipped, and no match gives an empty list.
    /// </summary>
    public static List<int> GetRewardByLevel(string reward)
    {
        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(reward);
        List<int> matchReward = new List<int>();
        int selfLevel = RoleControl.SelfData._level;
        for (int i = 0; i < rewardList.Count; i++)
        {
            if (rewardList[i] != null && rewardList[i].Count >= 2)
            {
                int minLevel = rewardList[i][0];
                int maxLevel = rewardList[i][1];
                if (selfLevel >= minLevel && selfLevel < maxLevel)
                {
                    for (int j = 2; j < rewardList[i].Count; j++)
                    {
                        matchReward.Add(rewardList[i][j]);
                    }
                    break;
                }
            }
        }
        return matchReward;
    }
}
