/*
 * Describes one Legend Road task. Title, reward, star count and target total are read from task
 * config once, while status is read from TaskModel on every access. A task whose reward was taken
 * counts as both finished and at full progress. CompareTo orders tasks claimable first, then in
 * progress, then claimed, with TaskId breaking ties.
 */
using game_common.net_msg;
using System;
using System.Collections.Generic;

public class LegendRoadTaskVo : IComparable<LegendRoadTaskVo>
{
    public readonly int TaskId;
    public readonly int TotalProgress;
    public readonly int Stars;
    public readonly int RewardNum;
    public readonly string Title;
    public readonly string SubTitle;
    public readonly string Reward;
    public readonly string Icon;
    public readonly string Operation;
    public readonly ConfigItemBase ItemConfig;

    private TaskModel _taskModel;

    public int Progress
    {
        get
        {
            // Once the reward is taken, the live entry is not consulted and full progress is
            // reported; a task with no entry reads as 0.
            if (IsRewardTook)
                return TotalProgress;

            TaskItemInfo taskItemInfo;
            if (_taskModel.taskItemInfoList.tasks.TryGetValue(TaskId, out taskItemInfo))
                return taskItemInfo.progress;

            return 0;
        }
    }

    public bool IsRewardTook
    {
        get
        {
            return _taskModel.IsFinishTask(TaskId);
        }
    }

    public bool IsFinish
    {
        get
        {
            if (IsRewardTook)
                return true;

            TaskItemInfo taskItemInfo;
            return _taskModel.taskItemInfoList.tasks.TryGetValue(TaskId, out taskItemInfo) && taskItemInfo.TaskState == (int)TaskSyncTaskState.TASK_COMPLETE;
        }
    }

    public bool IsRewardGettable
    {
        get
        {
            return IsFinish && !IsRewardTook;
        }
    }

    public string Des
    {
        get
        {
            // SubTitle is a format string whose {0} receives the current progress.
            return string.Format(SubTitle, Progress);
        }
    }

    public LegendRoadTaskVo(int taskId)
    {
        _taskModel = ModelManager.Get<TaskModel>();

        TaskId = taskId;
        ConfigTaskconfig taskCfg = ConfigManager.GetConfig<ConfigTaskconfig>(TaskId);
        if (taskCfg == null)
        {
            Log.LogError(string.Format("task[{0}] is not exist", TaskId));
            // A missing config leaves the remaining fields at their defaults.
            return;
        }

        Title = taskCfg.Title;
        SubTitle = taskCfg.ShortDescript;

        List<List<int>> rewardList = StringUtil.FormatStr2Int2D(taskCfg.Reward);
        // The reward string needs at least two rows: row one gives the item id at [1] and the
        // count at [2], and row two gives the star count at [2]. With fewer rows, the item, icon
        // and stars stay unset.
        if (rewardList.Count >= 2)
        {
            List<int> reward = rewardList[0];
            ItemConfig = ConfigManager.GetConfig<ConfigItemBase>(reward[1]);
            Icon = ItemConfig.Icon;
            RewardNum = reward[2];

            List<int> starReward = rewardList[1];
            Stars = starReward[2];
            Reward = string.Format(LanguageManager.GetWord(1001278), Stars);
        }

        List<List<int>> targetCondition = StringUtil.FormatStr2Int2D(taskCfg.TargetCondition);
        // The third value of the first target condition is the progress goal.
        if (targetCondition.Count > 0)
            TotalProgress = targetCondition[0][2];

        Operation = taskCfg.defaultOprate;
    }

    public int CompareTo(LegendRoadTaskVo other)
    {
        // Since a taken reward implies finished, this yields three groups: finished but untaken,
        // then unfinished, then taken. For example, tasks 5 (claimable), 2 (in progress) and 9
        // (taken) sort as 5, 2, 9.
        bool isFinish = IsFinish, otherIsFinish = other.IsFinish;
        bool isRewardTook = IsRewardTook, otherIsRewardTook = other.IsRewardTook;
        // 奖励入袋在后面
        if (isFinish == otherIsFinish)
        {
            if (isRewardTook == false && otherIsRewardTook == true)
                return -1;

            if (isRewardTook == true && otherIsRewardTook == false)
                return 1;

            return TaskId.CompareTo(other.TaskId);
        }

        if (IsFinish)
        {
            if (isRewardTook == false)
                return -1;
            else
                return 1;
        }

        if (other.IsFinish)
        {
            if (otherIsRewardTook == false)
                return 1;
            else
                return -1;
        }

        return 0;
    }
}
