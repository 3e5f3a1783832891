/*
 * Describes one legend road stage built from a growth reward config row: its id, name, opening day
 * and the task entries for it. Openness depends on the shared stage helper's OpenDays, so it
 * changes as days pass without rebuilding.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using BRIBETEC.Linq;

/// <summary>
/// 传奇之路关卡Vo
/// </summary>
public class LegendRoadStageVo
{
    public readonly int Id;
    public readonly int StartDay;
    public readonly string Name;
    public readonly List<LegendRoadTaskVo> TaskList;
    private readonly LegendRoadModel _model;

    /// <summary>
    /// 已经领取的星星
    /// </summary>
    public int RewardSum { get { return TaskList.Sum(v => v.IsRewardTook ? v.Stars : 0); } }

    public LegendRoadStageVo(ConfigGrowthreward config)
    {
        _model = ModelManager.Get<LegendRoadModel>();
        Id = config.ID;
        Name = config.StageName;
        StartDay = config.StartTime;

        var taskModel = ModelManager.Get<TaskModel>();
        var taskSyncData = RoleControl.SelfData.SyncData.syncselfset.task_sync_data;
        var taskList = StringUtil.FormatStr2IntList(config.list, split: ',');

        TaskList = new List<LegendRoadTaskVo>(taskList.Count);
        for (int i = 0; i < taskList.Count; i++)
        {
            // A task id is kept when it is either present in the synced task data or reported
            // finished by TaskModel; ids matching neither are left out of TaskList.
            if (taskSyncData.tasks.GetValue(taskList[i]) == null && !taskModel.IsFinishTask(taskList[i]))
            {
                // 当传奇之路是已完成[Task表里没有]又没领取的状态
                continue;
            }
            TaskList.Add(new LegendRoadTaskVo(taskList[i]));
        }
    }

    /// <summary>
    /// 是否开启了
    /// </summary>
    public bool IsOpen { get { return _model.StageHelper.OpenDays >= StartDay; } }

    /// <summary>
    /// 是否有礼包可领取
    /// </summary>
    public bool AnyTaskGettable { get { return TaskList.Any(t => t.IsRewardGettable); } }

    public void SortTaskList()
    {
        // Uses the default ordering of LegendRoadTaskVo.
        TaskList.Sort();
    }
}
