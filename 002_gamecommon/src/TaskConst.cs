/*
 * Holds task-related constants and classifies task ids. Most Is… predicates fetch the task's
 * config by id and compare its TaskType and SubTaskType; a few also check TaskGroup, and some
 * check only SubTaskType. The artifact, ship and look-treasure checks compare fixed ids instead.
 * GetTaskClientType, GetTitle, GetWhereDiplayProgress and CanGiveup chain these predicates to turn
 * an id into a client type number, a localized title, a progress position or a give-up rule. The
 * enums below must keep the numbers stored in the task configs.
 */
using System;
using System.Collections.Generic;

public class TaskConst
{
    public const int DailyCount = 50;
    public const int CatchGhostCount = 20;
    public const int GuildWantedCount = 10;
    public const int TreasureMapCount = 10;
    public const int WeekTaskLinkCount = 300;
    public const int WeekTaskOneCircle = 10;
    public const int NormalTreasureMapType = 0;
    public const int SuperTreasureMapType = 1;
    public const int WEEK_TASK_LINK_NPC_ID = 127;
    public const int FINISH_TASK_BY_YB = 1;
    public const int FINISH_TASK_BY_XIA_YI = 2;
    public const int NewUserSceneID = 9999;//新手村场景id
    public const int DailyTaskFirstTaskId = 4101;//日环I
    public const int WeekTaskLinkFirstTaskId = 80001;//周任务环
    public const int WeiDuanTaskId = 89; //伪段任务ID
    public const int WeekTaskSubmitItemLimitTime = 1200; //周任务环提交物品限时1200秒
    public const int LookTreasureTaskId = 2625;
    public const int SubmitTreasureTaskId = 2626;
    public static List<int> Main_Line_Task_ID = new List<int>(){ 101 };
    /// <summary>
    /// These client type numbers are returned by GetTaskClientType and form a separate numbering
    /// from SubTaskType. For example, DAILY is 210 here but SubTaskType.Daily is 10, so the two
    /// must not be compared directly.
    /// </summary>
    public const int MAIN_LINE = 11;
    public const int BRANCH_LINE = 12;
    public const int CAREERTRANSFER = 13;
    public const int DAILY = 210;
    public const int CLUB = 211;
    public const int CATCH_GHOST = 212;
    public const int TRIAL_COPY = 213;
    public const int WEEK_TASK_LINK = 215;
    public const int GUILD_WANTED = 217;
    public const int GUILD_DAILY_TASK = 220;
    public const int EXPLORE = 330;
    public const int TREASURE_MAP = 331;
    public const int GUIDE = 440;
    public const int Three_Task = 332;
    public const int LOOK_TREASURE = 382;

    /// <summary>
    /// These labels are captured once during type initialisation, which the first static method or
    /// field access triggers and a const read does not; the words are never re-read afterwards.
    /// </summary>
    public static readonly string MAIN_TASK = LanguageManager.GetWord(1002084);
    public static readonly string BRANCH_TASK = LanguageManager.GetWord(1002085);
    public static readonly string NORMAL_TASK = LanguageManager.GetWord(1002086);
    public static readonly string GUIDE_TASK = LanguageManager.GetWord(1002087);

    public static readonly string ACTIVITY_TASK = LanguageManager.GetWord(1000534);
    public static readonly string OTHER_TASK = LanguageManager.GetWord(1000191);

    //跟随任务特殊任务ID
    public const int FOLLOW_TASK_SHIP = 4000;

    /// <summary>
    /// Values are matched against the config SubTaskType, so implicit numbering matters. After
    /// Daily = 10, the following members count on as Club 11, CatchGhost 12 and so on up to
    /// GuildSalary 21, so inserting a member in that run would shift every later value.
    /// </summary>
    public enum SubTaskType
    {
        Main = 1,
        Branch,
        CareerTransfer,
        Daily = 10,//日
        Club,
        CatchGhost,
        Trial_Copy,
        Trial_Reward,
        WeekTaskLink,
        HeroBattleFieldTask,
        GuildWanted,
        DemonTower,
        DemonTowerReward,
        GuildDailyTask,
        GuildSalary,
        SearchTreasure = 30,
        TreasureMap,
        ThreeReward,
        Guide = 40,        
        GuideII = 41,
        ValentDay = 51,
        ShengXiao = 52,
        KillMulMonter = 53,
        Shenbin = 61,
        /// <summary>
        /// Shares the value 61 with Shenbin, so a config sub type of 61 equals either name.
        /// </summary>
        Artifact = 61,
        GodBook = 66,
        LegendRoad = 71,
        DemonTowerEntrance = 72,
        Achieve = 73,
        SubmitTreasureTask = 82,
    }

    /// <summary>
    /// Keys of the TaskTitle dictionary, 1 to 6.
    /// </summary>
    public enum TaskShowTabType
    {
        MAIN_STORY = 1,
        BRANCH_STORY = 2,
        NORMAL = 3,
        GUIDE = 4,
        ACTIVITY = 5,
        OTHER = 6
    }

    /// <summary>
    /// Implicit numbering gives StoryTask 1, CycleTask 2, ExploreTask 3, Guide 4, ActivityTask 5,
    /// Other 6 and AchieveTask 7, which are matched against the config TaskType.
    /// </summary>
    public enum TaskType//任务类型
    {
        StoryTask = 1,
        CycleTask,
        ExploreTask,
        Guide,
        ActivityTask,
        Other,
        AchieveTask,
    }

    public enum TaskDetailCategory
    {
        None = 0,
        Fight_Task = 1,
        SubmitItem_Task = 2,
        Dialog_Task = 3,
        Submit_pet = 4,
        sp = 9,
    }

    /// <summary>
    /// Return values of GetWhereDiplayProgress.
    /// </summary>
    public enum WhereDisplayProgress
    {
        None = 0,
        FirstTitle = 1,
        SecondTitle = 2
    }

    private static Dictionary<int, string> _taskTiltle;

    /// <summary>
    /// Built lazily on first read and cached in _taskTiltle; it maps each TaskShowTabType value to
    /// its label, so TaskTitle[3] gives NORMAL_TASK, and later reads return the same dictionary.
    /// </summary>
    public static Dictionary<int, string> TaskTitle
    {
        get {
            if (_taskTiltle == null)
            {
                _taskTiltle = new Dictionary<int, string>();
                _taskTiltle.Add((int)TaskShowTabType.MAIN_STORY, MAIN_TASK);
                _taskTiltle.Add((int)TaskShowTabType.BRANCH_STORY, BRANCH_TASK);
                _taskTiltle.Add((int)TaskShowTabType.NORMAL, NORMAL_TASK);
                _taskTiltle.Add((int)TaskShowTabType.GUIDE, GUIDE_TASK);
                _taskTiltle.Add((int)TaskShowTabType.ACTIVITY, ACTIVITY_TASK);
                _taskTiltle.Add((int)TaskShowTabType.OTHER, OTHER_TASK);
            }
            return _taskTiltle;
        }
        
    }
    //额外的任务类型
    public static int GetTaskClientType(int taskId)
    {
        // Each predicate here tests a different sub type (daily and guild wanted share
        // SubTaskType.Daily but differ in TaskGroup), so at most one branch can match. A task that
        // matches none, or has no config, yields 0. Each predicate fetches the config again.
        if (IsMainLineTask(taskId))
        {
            return MAIN_LINE;
        }
        else if (IsDailTask(taskId))
        {
            return DAILY;
        }
        else if (IsExporeTask(taskId))
        {
            return EXPLORE;
        }
        else if (IsTreasureMapTask(taskId))
        {
            return TREASURE_MAP;
        }
        else if (IsGrowGuideTask(taskId))
        {
            return GUIDE;
        }
        else if (IsCatchGhostTask(taskId))
        {
            return CATCH_GHOST;
        }
        else if (IsWeekTaskLink(taskId))
        {
            return WEEK_TASK_LINK;
        }
        else if (IsGuildWanted(taskId))
        {
            return GUILD_WANTED;
        }
        else if (IsGuildDailyTask(taskId))
        {
            return GUILD_DAILY_TASK;
        }
        else if (IsCareerTransferTask(taskId))
        {
            return CAREERTRANSFER;
        }
        return 0;
    }

   

    public static bool IsMainLineTask(int taskId)
    {
        // True only for a StoryTask config with the Main sub type; a missing config gives false,
        // as in every predicate here that null-checks its config.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.StoryTask && config.SubTaskType == (int)SubTaskType.Main)
        {
            return true;
        }
        return false;
    }

    public static bool IsDailTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        // Daily and guild wanted tasks share CycleTask and SubTaskType.Daily, and TaskGroup alone
        // tells them apart; IsGuildWanted tests the other group.
        if (config != null && config.TaskType == (int)TaskType.CycleTask && config.SubTaskType == (int)SubTaskType.Daily
            && config.TaskGroup == (int)ConfigTaskconfig.ENUM_TaskGroup.Daily)
        {
            return true;
        }
        return false;
    }

    public static bool IsGuildSalaryTask(int taskId)
    {
        // Checks only the sub type, not TaskType.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return config.SubTaskType == (int)SubTaskType.GuildSalary;
    }

    public static bool IsGuildDailyTask(int taskId)
    {
        // Matches on sub type alone, whatever the TaskType.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return config != null && config.SubTaskType == (int)SubTaskType.GuildDailyTask;
    }

    public static bool IsGuildDailyXunWuTask(int taskId)
    {
        // A guild daily task counts here only when its title contains the localized word fetched
        // for this check, so the match follows the current language's text.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return (config.SubTaskType == (int)SubTaskType.GuildDailyTask && config.Title.Contains(LanguageManager.GetWord(1002088)));

    }


    public static bool IsLegendRoadTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return config.SubTaskType == (int)SubTaskType.LegendRoad;
    }

    public static bool IsCareerTransferTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return config != null && config.SubTaskType == (int)SubTaskType.CareerTransfer;
    }

    public static bool IsVipTryTask(int taskId)
    {
        // Compares against the ConstValue of constant config 300008, cast to int.
        return (taskId == (int)ConfigManager.GetConfig<ConfigConstconfig>(300008).ConstValue);
    }

    public static bool IsGodTask(int taskId) {
        return false;
    }
    /// <summary>
    /// 是否为神兵任务
    /// </summary>
    /// <returns></returns>
    public static bool IsArtifactTask(int taskId)
    {
        // Inclusive id range with no config lookup: 110001 through 110005 give true, while 110006
        // gives false.
        if(taskId >= 110001 && taskId <= 110005)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 神兵任务不含神兵副本入口任务
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public static bool IsArtifactTaskExceptEntrance(int taskId)
    {
        // The same range minus its top id: 110004 gives true, but 110005, the entrance task, gives
        // false.
        if (taskId >= 110001 && taskId <= 110004)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 神兵副本传送任务
    /// </summary>
    /// <returns></returns>
    public static int GetArtifactentranceTask()
    {
        // Must stay equal to the id tested by IsArtifactEntranceTask and to the upper bound of
        // IsArtifactTask.
        return 110005;
    }
    /// <summary>
    /// 是否为神兵副本入口任务
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public static bool IsArtifactEntranceTask(int taskId)
    {
        return taskId == 110005;
    }
    /// <summary>
    /// 是否为竞速任务奖励
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public static bool IsThreeRewardTask(int taskId)
    {
        // ThreeReward sits under TaskType ExploreTask, like SearchTreasure and TreasureMap.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ExploreTask &&
            config.SubTaskType == (int)SubTaskType.ThreeReward)
        {
            return true;
        }
        return false;
    }

    public static bool IsDemonTowerEntranceTask(int taskId)
    {
        // Requires TaskType Guide with the DemonTowerEntrance sub type, whereas IsDemonTowerTask
        // expects CycleTask.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.Guide &&
            config.SubTaskType == (int)SubTaskType.DemonTowerEntrance)
        {
            return true;
        }
        return false;
    }

    public static bool IsGrowGuideTask(int taskId)
    {
        // Requires Guide type with Guide sub type (40); GuideII (41) is tested separately by
        // IsGrowGuideIITask and does not count here.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.Guide &&
            config.SubTaskType == (int)SubTaskType.Guide)
        {
            return true;
        }
        return false;
    }

    public static bool IsGrowGuideIITask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.Guide &&
            config.SubTaskType == (int)SubTaskType.GuideII)
        {
            return true;
        }
        return false;
    }

    public static bool IsTrialCopyTask(int taskId)
    {
        // The trial, demon tower, catch ghost, week link and hero battle predicates all require
        // CycleTask and differ only in sub type.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.Trial_Copy)
        {
            return true;
        }
        return false;
    }

    public static bool IsDemonTowerTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.DemonTower)
        {
            return true;
        }
        return false;
    }

    public static bool IsTrialRewardTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.Trial_Reward)
        {
            return true;
        }
        return false;
    }

    public static bool IsDemonTowerRewardTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.DemonTowerReward)
        {
            return true;
        }
        return false;
    }

    public static bool IsShipTask(int taskId)
    {
        // Fixed-id check against FOLLOW_TASK_SHIP (4000), with no config lookup.
        if (taskId == FOLLOW_TASK_SHIP)
        {
            return true;
        }
        return false;
    }

    public static bool IsCatchGhostTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.CatchGhost)
        {
            return true;
        }
        return false;
    }

    public static bool IsGuildWanted(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.Daily && config.TaskGroup == (int)ConfigTaskconfig.ENUM_TaskGroup.GuildWanted)
        {
            return true;
        }
        return false;
    }

    //探宝任务
    public static bool IsExporeTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ExploreTask &&
            config.SubTaskType == (int)SubTaskType.SearchTreasure)
        {
            return true;
        }
        return false;
    }
    //藏宝图任务
    public static bool IsTreasureMapTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ExploreTask &&
            config.SubTaskType == (int)SubTaskType.TreasureMap)
        {
            return true;
        }
        return false;
    }

    public static bool IsLookTreasureTask(int taskId)
    {
        // Fixed-id check against LookTreasureTaskId (2625), with no config lookup.
        return taskId == LookTreasureTaskId;
    }

    //周任务环 随机任务类型为15
    public static bool IsWeekTaskLink(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.CycleTask &&
            config.SubTaskType == (int)SubTaskType.WeekTaskLink)
        {
            return true;
        }
        return false;
    }

    //情人节任务
    public static bool IsValentDayTask(int taskId)
    {
        // The ValentDay, KillMulMonter, Shenbin and ShengXiao predicates all require TaskType
        // ActivityTask.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ActivityTask && 
            config.SubTaskType == (int)SubTaskType.ValentDay)
        {
            return true;
        }
        return false;
    }

    public static bool IsKillMulCountTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ActivityTask &&
            config.SubTaskType == (int)SubTaskType.KillMulMonter)
        {
            return true;
        }
        return false;
    }

    public static bool IsGodBookTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return config.SubTaskType == (int)SubTaskType.GodBook;
    }

    public static bool IsShenbinTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ActivityTask &&
            config.SubTaskType == (int)SubTaskType.Shenbin)
        {
            return true;
        }
        return false;
    }

    public static bool IsShengXiaoTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.TaskType == (int)TaskType.ActivityTask &&
            config.SubTaskType == (int)SubTaskType.ShengXiao)
        {
            return true;
        }
        return false;
    }

    public static bool IsSubmitTreasureTask(int taskId)
    {
        // Matches on the SubmitTreasureTask sub type alone, whatever the TaskType.
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null && config.SubTaskType == (int)SubTaskType.SubmitTreasureTask)
        {
            return true;
        }
        return false;
    }

    public static bool IsHeroBattleTask(int taskId)
    {
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return (config != null && config.TaskType == (int)TaskType.CycleTask && config.SubTaskType == (int)SubTaskType.HeroBattleFieldTask);
    }

    public static bool IsAchieveTask(int taskId)
    {
        // Requires TaskType AchieveTask (7) with the Achieve sub type (73).
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        return (config != null && config.TaskType == (int)TaskType.AchieveTask && config.SubTaskType == (int)SubTaskType.Achieve);
    }

    public static List<string> GetCurNpcTakeTaskTitleList(int npcid)
    {
        // Asks TaskUtil for the tasks this NPC gives and maps each to a title. Tasks that GetTitle
        // cannot classify add an empty string, so the list holds one entry per task in the same
        // order.
        List<string> ret = new List<string>();
        List<TaskItemInfo> taskLst = TaskUtil.GetCurNpcTakeTasks(npcid);
        for (int i = 0; i < taskLst.Count; i++)
        {
            string title = GetTitle(taskLst[i].taskId);
            ret.Add(title);
        }
        return ret;
    }

    private static string GetTitle(int taskId)
    {
        // Checks run in the order shown and the first hit wins. The artifact check compares only
        // the id range, so an id in 110001–110005 whose config matches an earlier branch gets that
        // earlier title. Unmatched ids return an empty string.
        if (IsMainLineTask(taskId))
        {
            return LanguageManager.GetWord(1002089);
        }
        else if (IsDailTask(taskId))
        {
            return LanguageManager.GetWord(1002090);
        }
        else if (IsExporeTask(taskId))
        {
            return LanguageManager.GetWord(1002091);
        }
        else if (IsGrowGuideTask(taskId))
        {
            // Reuses the same localized word as GUIDE_TASK.
            return LanguageManager.GetWord(1002087);
        }
        else if (IsTreasureMapTask(taskId))
        {
          return LanguageManager.GetWord(1002092);
        }
        else if (IsCatchGhostTask(taskId))
        {
            return LanguageManager.GetWord(1002093);
        }
        else if (IsThreeRewardTask(taskId))
        {
            return LanguageManager.GetWord(1002094);
        }
        else if (IsArtifactTask(taskId))
        {
            return LanguageManager.GetWord(1002095);
        }
        else if (IsWeekTaskLink(taskId))
        {
            return LanguageManager.GetWord(1002096);
        }

        return "";
    }

    public static WhereDisplayProgress GetWhereDiplayProgress(int taskId)
    {
        // Main-line tasks show no progress and grow-guide tasks show it on the second title; every
        // other id, including one without config, shows it on the first.
        if (IsMainLineTask(taskId))
        {
            return WhereDisplayProgress.None;
        }
        else if (IsGrowGuideTask(taskId))
        {
            return WhereDisplayProgress.SecondTitle;
        }
        return WhereDisplayProgress.FirstTitle;
    }

    public static bool CanGiveup(int taskId)
    {
        // Catch ghost, trial reward, guild wanted and demon tower tasks cannot be given up;
        // everything else can, including ids with no config.
        if (IsCatchGhostTask(taskId) || IsTrialRewardTask(taskId) || IsGuildWanted(taskId) || IsDemonTowerTask(taskId))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Contains NewUserSceneID (9999) plus 9998.
    /// </summary>
    public static List<int> NewUserSceneIDlList = new List<int>() { 9998, 9999 };

}
