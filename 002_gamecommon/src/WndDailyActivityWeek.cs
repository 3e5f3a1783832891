/*
 * Shows a weekly timetable of activities whose LargeTypeName matches one of two language strings:
 * one row per start time "H:MM", filled per day. RenderShowData groups the ids of configs shown in
 * the week, whether weekly or monthly, into a time → day → ids map, and records an hour*100+minute
 * order key for each new time. ShowWeekItem sorts those keys and fills pooled title and row items,
 * marking the current day. The data is built in InitUI and rebuilt in OnShow only when the
 * player's level has changed since the last build.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using BRIBETEC;
using BRIBETEC.Base.Utils;

public class WndDailyActivityWeek : WndBase
{
    private Button _closeBtn;

    //--- 标题
    private List<ActivityWeekTitleItem> titleList = new List<ActivityWeekTitleItem>();
    private GameObject titleGrid;
    private GameObject titleItem;

    public override void Init()
    {
        base.Init();
        wndType = WndType.NeedBg;
        _disposeOnSceneDispose = true;
    }

    //--- 活动列表
    private List<ActivityWeekItem> weeksList = new List<ActivityWeekItem>();
    private GameObject contentGrid;
    private GameObject contentItem;

    //--- 数据管理

    //一周开启时间
    private Dictionary<string, Dictionary<int, List<int>>> dailyWeekData;
    /// <summary>
    /// ShowWeekItem loops from 0 to WeekDays inclusive, so it builds eight title items, with
    /// indices 0 to 7.
    /// </summary>
    private int WeekDays = 7;
    //排序关键字
    private List<int> orderKeys = new List<int>();

    /// <summary>
    /// Resolved when the window object is created and compared against each config's LargeTypeName
    /// to pick which activities appear.
    /// </summary>
    private readonly string ActivityLimistTime = LanguageManager.GetWord(1000504);
    private readonly string ActivityGuildTime = LanguageManager.GetWord(1000508);

    protected override void InitUI()
    {
        base.InitUI();

        _closeBtn = GetComponent<Button>("closeBtn");
        _closeBtn.onClick.AddListener(CloseBtnClickHandler);

        titleGrid = GetGameObject("warnPanel/GridTitle");
        titleItem = GetGameObject("warnPanel/GridTitle/item");
        titleItem.SetActive(false);
        contentGrid = GetGameObject("warnPanel/scrollRect/grid");
        contentItem = GetGameObject("warnPanel/scrollRect/grid/item");
        contentItem.SetActive(false);

        RenderShowData();
    }

    /// <summary>
    /// Player level at the last build. OnShow compares against it to decide whether to rebuild.
    /// </summary>
    int lastLv;
    //赛制：两种类型
    // 按日
    // 按星期每天
    private void RenderShowData()
    {
        // The keys and the map are reset together. Every new time string adds exactly one order
        // key, which keeps the two aligned.
        orderKeys.Clear();

        if (dailyWeekData != null)
        { //每次进来应该一样数据
            dailyWeekData.Clear();
        }
        else
        {
            dailyWeekData = new Dictionary<string, Dictionary<int, List<int>>>();
        }

        if (RoleControl.SelfData != null)
        {
            lastLv = RoleControl.SelfData._level;
        }

        List<ConfigBase> configs = ConfigManager.GetConfigs<ConfigDailyactivites>();
        foreach (ConfigDailyactivites config in configs)
        {
            if (config.LargeTypeName != ActivityLimistTime && config.LargeTypeName != ActivityGuildTime)
            {
                continue;
            }

            //按日期启动
            if (config.TimeType == (int)ActivityStartType.ByWeek || config.TimeType == (int)ActivityStartType.ByMonth)
            {
                if (config.ShowInWeek == (int)ShowInWeekEnum.show)
                {
                    List<List<int>> openTimesList = RecyclePoolControl.GetCacheList<List<List<int>>>(config.OpenTime);
                    int i = 0;
                    string tempTimeStr = string.Empty;
                    //默认按时间排序
                    foreach (List<int> time in openTimesList)
                    {
                        // Minutes are zero-padded and hours are not: [9,5] gives "9:05" with order
                        // key 905, and [20,30] gives "20:30" with order key 2030. ShowWeekItem
                        // rebuilds the same string from the key, so both formats must match.
                        if (time[1] < 10)
                        {
                            tempTimeStr = time[0] + ":0" + time[1];
                        }
                        else
                        {
                            tempTimeStr = time[0] + ":" + time[1];
                        }
                        Dictionary<int, List<int>> weeks;
                        if (!dailyWeekData.TryGetValue(tempTimeStr, out weeks))
                        {
                            Int32 orderKey = time[0] * 100 + time[1];
                            orderKeys.Add(orderKey);
                            weeks = new Dictionary<int, List<int>>();
                            dailyWeekData.Add(tempTimeStr, weeks);
                        }
                        if (config.TimeType == (int)ActivityStartType.ByWeek)
                        {
                            // Weekly configs list every day in OpenDay[0] under each of their open
                            // times.
                            List<List<int>> openDays = config.OpenDay;
                            foreach (int wDay in openDays[0])
                            {
                                List<int> activityIdList;
                                if (!weeks.TryGetValue(wDay, out activityIdList))
                                {
                                    activityIdList = new List<int>();
                                    weeks.Add(wDay, activityIdList);
                                }
                                activityIdList.Add(config.ID);
                            }
                        }
                        else if (config.TimeType == (int)ActivityStartType.ByMonth)
                        {
                            //按月
                            List<List<int>> openDays = config.OpenDay;
                            // Monthly configs pair the i-th open time with OpenDay[i][0], so
                            // OpenDay needs at least as many entries as OpenTime. Example: two
                            // times with OpenDay [[5],[20]] put the first under day 5 and the
                            // second under day 20.
                            int wDay = openDays[i][0];
                            List<int> activityIdList;
                            if (!weeks.TryGetValue(wDay, out activityIdList))
                            {
                                activityIdList = new List<int>();
                                weeks.Add(wDay, activityIdList);
                            }
                            activityIdList.Add(config.ID);
                        }
                        i++;
                    }
                }
            }
        }
    }
    //按集合中的日期进行查询显示
    private void ShowWeekItem()
    {
        int curDay = DailyActivitesUtil.GetWeekDayNow();
        for (int i = 0; i <= WeekDays; i++)
        {
            ActivityWeekTitleItem awItem;
            GameObject wTitle;
            if (titleList.Count <= i)
            {
                wTitle = UGUITools.AddChild(titleGrid, titleItem);
                awItem = new ActivityWeekTitleItem(wTitle, i);
                titleList.Add(awItem);
            }
            else
            {
                awItem = titleList[i];
            }
            awItem.ShowCurData(curDay);
        }
        // Sorting the numeric keys orders rows by time. Key 905 gives hour 9 and minute 5, which
        // rebuilds "9:05" for the lookup below.
        orderKeys.Sort();
        int j = 0;
        foreach (int orderKey in orderKeys)
        {
            ActivityWeekItem awitem;
            GameObject wTitle;
            if (weeksList.Count <= j)
            {
                wTitle = UGUITools.AddChild(contentGrid, contentItem);
                awitem = new ActivityWeekItem(wTitle, j);
                weeksList.Add(awitem);
            }
            else
            {
                awitem = weeksList[j];
            }


            int hour = orderKey / 100;
            int min = orderKey % 100;

            string key;
            if (min < 10)
            {
                key = hour + ":0" + min;
            }
            else
            {
                key = hour + ":" + min;
            }

            // The lookup always finds an entry, because each order key was added together with its
            // time string.
            awitem.SetData(key, dailyWeekData[key]);
            awitem.ShowCurData(curDay);
            j++;
        }
    }

    // 打开时调用
    protected override void OnShow()
    {
        base.OnShow();
        if (RoleControl.SelfData != null)
        {
            // Rebuilds only when the level has changed; otherwise the map from the last build is
            // shown again.
            if (lastLv != RoleControl.SelfData._level)
            {
                RenderShowData();
            }

        }
        ShowWeekItem();
    }

    protected override void OnHide()
    {
        base.OnHide();
    }

    private void CloseBtnClickHandler()
    {
        IsVisible = false;
    }

    public override void Dispose()
    {
        base.Dispose();
        titleList.Clear();
        weeksList.Clear();
    }
}
