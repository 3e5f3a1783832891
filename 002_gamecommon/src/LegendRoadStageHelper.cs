/*
 * Builds the legend road stage list from the growth reward configs and derives the activity
 * calendar from the player's synced expctime. StartTime anchors the activity to the TomorrowHour
 * rollover on or before expctime. OpenDays counts days from that anchor, and IsOutOfDate compares
 * OpenDays with config 160002. The constructor also gathers every configured task id into a set
 * for quick membership checks.
 */
using System.Collections.Generic;
using System;
using game_common.net_msg;
using BRIBETEC.Base.Utils;
using BRIBETEC.Linq;

/// <summary>
/// 传奇之路关卡助手
/// </summary>
public class LegendRoadStageHelper
{
    /// <summary>
    /// 关卡总数
    /// </summary>
    public readonly int StageReward;

    private readonly List<LegendRoadStageVo> _legendRoadStageVoList;
    private readonly HashSet<int> _taskIdSet;

    /// <summary>
    /// 起始时间
    /// </summary>
    public int StartTime
    {
        get
        {
            var player = ModelManager.Get<RoleModel>().SelfScenePlayer;
            /// 活动类型开区类型
            bool activityType = CommonDataManager.GetInt(CommonDataEnum.OpenserviceActivityType) == (int)OverdateActivityType.OA_Type_Area_Start;
            if (!activityType)
            {
                return 0;
            }

            /// 开区时间
            if (player == null || player.syncselfset.task_sync_data.expctime == 0)
            {
                return 0;
            }

            /// 开区时间转int 
            var openTime = Util.GetUtcTimeByDateAndHourAndMin(Util.ConvertDatetime(player.syncselfset.task_sync_data.expctime), LegendRoadControl.TomorrowHour, 0, 0);
            /// 不是第一天 取第一天时间
            if (openTime > player.syncselfset.task_sync_data.expctime)
            {
                openTime -= 86400;
            }
            return openTime;
        }
    }

    /// <summary>
    /// 开放时间
    /// </summary>
    public int OpenDays
    {
        get
        {
            if (StartTime == 0)
            {
                return 0;
            }
            DateTime nowUctTime = Util.GetServerDataTime();
            int passSec = Util.CovertDateTimeInt(nowUctTime) - StartTime;
            // Integer division makes the first 86400 seconds day 1; e.g. 90000 seconds since start
            // gives 1 + 1 = 2.
            return passSec / 86400 + 1;
        }
    }

    /// <summary>
    /// 是否过期
    /// </summary>
    public bool IsOutOfDate
    {
        get
        {
            var overdueDay = (int)ConfigManager.GetConfig<ConfigConstconfig>(160002).ConstValue;
            // True only when OpenDays is greater than the configured day count; on the last
            // configured day it is still false.
            return (overdueDay - OpenDays) < 0;
        }
    }

    /// <summary>
    /// 已获取的比奥
    /// </summary>
    public int RewardSum { get { return BagModel.NumOwn((int)ESpecialItemType.Star, isOverDate: true); } }

    /// <summary>
    /// 是否有礼包可领取
    /// </summary>
    public bool AnyStageTaskGettable { get { return _legendRoadStageVoList.Any(v => v.IsOpen && v.AnyTaskGettable); } }

    public LegendRoadStageHelper()
    {
        _taskIdSet = new HashSet<int>();
        var configs = ConfigManager.GetConfigs<ConfigGrowthreward>();
        // Stage count equals the number of growth reward configs; stages are stored in config
        // enumeration order.
        StageReward = configs.Count;
        _legendRoadStageVoList = new List<LegendRoadStageVo>(configs.Count);

        configs.Foreach(c =>
        {
            var config = c as ConfigGrowthreward;
            _legendRoadStageVoList.Add(new LegendRoadStageVo(config));
            // Each config's comma-separated task list feeds the id set, so duplicate ids across
            // stages collapse to one entry.
            var taskList = StringUtil.FormatStr2IntList(config.list, split: ',');
            for (var i = 0; i < taskList.Count; i++)
            {
                _taskIdSet.Add(taskList[i]);
            }
        });
    }

    /// <summary>
    /// 获取关卡
    /// </summary>
    /// <returns></returns>
    public LegendRoadStageVo GetLegendRoadStageVo(int stage)
    {
        // Stage numbers are 1-based: stage 1 maps to index 0, and numbers above the stage count
        // return null.
        if (stage > _legendRoadStageVoList.Count)
        {
            return null;
        }

        return _legendRoadStageVoList[stage - 1];
    }

    public bool IsLegendRoadTask(int taskId)
    {
        return _taskIdSet.Contains(taskId);
    }

    public List<int> GetRewardGettableList()
    {
        var list = new List<int>();
        // All stages are scanned whether open or not, and a task counts when it is finished and
        // its reward is not yet taken.
        _legendRoadStageVoList.Foreach(v =>
        {
            list.AddRange(v.TaskList.Where(task => task.IsFinish && !task.IsRewardTook).Select(task => task.TaskId));
        });

        return list;
    }
}
