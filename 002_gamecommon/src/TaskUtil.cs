/*
 * Static helpers for the task system: they turn task configs and live task state into ids, titles,
 * progress text and yes/no answers, and start movement or requests for accepting and finishing
 * tasks. Shared state is read through the model and worldModel properties, which fetch TaskModel
 * and WorldLevelModel from ModelManager on each access, and through the main role's synced player
 * data. GetTaskDeployItemInfoListByTaskId splits a config's TargetCondition into DeployItemInfo
 * rows. TaskShortDescript and IsComplateTask then pick a branch by category or task kind and
 * combine those rows with bag counts, server progress maps or other models. Submission helpers
 * build a dictionary of big type ids and counts from a task's accepted deploy list, convert it
 * into request objects, or open an item picker whose callback sends the hand-in request.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using BRIBETEC.Linq;

/// <summary>
/// 任务工具类
/// 很多任务方法调得比较杂乱 为了方便调用 给任务的方法简化到这个工具类
/// </summary>
public class TaskUtil
{
    /// <summary>
    /// 收宝图任务id
    /// </summary>
    public const int TREASURE_MAP_NPC_ID = 9;

    /// <summary>
    /// 捉鬼任务id
    /// </summary>
    public const int CATCH_GHOST_ID = 6;

    /// <summary>
    /// 讨伐喽啰 NPC id
    /// </summary>
    public const int GUILD_WANTED_NPC_ID = 1003;

    // ---------------------------------------------------------------------------------
    // 根据任务类型和子任务类型来构造任务状态ID
    // ---------------------------------------------------------------------------------
    /// <summary>
    /// Gets the task state cfg identifier.
    /// </summary>
    /// <returns>The task state cfg identifier.</returns>
    /// <param name="taskCfg">Task cfg.</param>
    public static int GetTaskStateCfgId(ConfigTaskconfig taskCfg)
    {
        // A missing config gives 0 instead of throwing, so callers get a plain int either way.
        if (taskCfg == null)
        {
            return 0;
        }
        int taskType = taskCfg.TaskType;
        int subTaskType = taskCfg.SubTaskType;
        // factor is the smallest power of ten above subTaskType, so the sub type fills the low
        // digits. TaskType 3 with SubTaskType 7 gives 37, with 15 gives 315, and with 120 gives
        // 3120. A sub type of 1000 or more, or a negative one, matches no branch or the first
        // branch and keeps factor 10, so its digits mix with the type's: 3 with 1500 gives 1530.
        int factor = 10;
        if (subTaskType < 10)
        {
            factor = 10;
        }
        else if (subTaskType >= 10 && subTaskType < 100)
        {
            factor = 100;
        }
        else if (subTaskType >= 100 && subTaskType < 1000)
        {
            factor = 1000;
        }
        return taskType * factor + subTaskType;
    }
    //---------------------------------------------------------------
    // 检查任务需要角色等级是否满足
    //----------------------------------------------------------------
    /// <summary>
    /// Tasks the need role self lv.
    /// </summary>
    /// <returns><c>true</c>, if need role self lv was taskd, <c>false</c> otherwise.</returns>
    /// <param name="lv">Lv.</param>
    public static bool TaskNeedRoleSelfLv(int lv)
    {
        // Equality passes, so lv 30 is met by a level-30 role. The chain from RoleControl.MainRole
        // down to player is dereferenced directly, so the main role and its synced data must
        // already exist.
        return RoleControl.MainRole.RoleBaseData.SyncData.player.level >= lv;

    }
    //------------------------------------------------------------------
    // 检查当前角色等级是否还可以做任务，有些任务是等级差距小于x时才能做
    //------------------------------------------------------------------
    /// <summary>
    /// Tasks the limit by world lv.
    /// </summary>
    /// <returns><c>true</c>, if limit by world lv was taskd, <c>false</c> otherwise.</returns>
    /// <param name="addtionLv">Addtion lv.</param>
    public static bool TaskLimitByWorldLv(int addtionLv)
    {
        // The comparison is strict: with world level 60 and addtionLv 5, a level-64 role passes
        // and a level-65 role does not.
        return RoleControl.MainRole.RoleBaseData.SyncData.player.level < worldModel.WorldLevel + addtionLv;
    }

    // ---------------------------------
    // 根据npcId 来检查当前正在做的任务
    // ----------------------------------
    /// <summary>
    /// Gets the task item info by npc identifier.
    /// </summary>
    /// <returns>The task item info by npc identifier.</returns>
    /// <param name="npcId">Npc identifier.</param>
    public static TaskItemInfo GetTaskItemInfoByNpcId(int npcId)
    {
        // Only the three ids held in the constants map to a current task; any other id falls
        // through and returns null. The ids are compared in the order treasure map, catch ghost,
        // guild wanted.
        TaskItemInfo taskInfo = null;
        if (npcId == TREASURE_MAP_NPC_ID)
        {
            return model.taskItemInfoList.CurTreasureMapTask;
        }
        else if (npcId == CATCH_GHOST_ID)
        {
            return model.taskItemInfoList.CurCatchGhostTask;
        }
        else if (npcId == GUILD_WANTED_NPC_ID)
        {
            return model.taskItemInfoList.CurGuildWantedTask;
        }
        return taskInfo;
    }

    // ---------------------------------
    // 获取一个随机的日常任务
    // ----------------------------------
    /// <summary>
    /// Gets the random daily task.
    /// </summary>
    /// <returns>The random daily task.</returns>
    public static ConfigTaskconfig GetRandomDailyTask()
    {
        ConfigTaskconfig taskCfg = null;
        // Candidate templates come from the task model filtered by task type 2 and sub task type
        // 10.
        List<ConfigTaskconfig> cfgList = model.taskItemInfoList.GetTaskTemplateByTypeAndSubTaskType(2, 10);
        // One template is drawn at random from those whose first precondition row has a third field
        // at or below the player's level; templates without such a field are never returned, and
        // null is returned when none qualifies.
        List<ConfigTaskconfig> validList = new List<ConfigTaskconfig>();
        for (int i = 0; i < cfgList.Count; i++)
        {
            taskCfg = cfgList[i];
            // PreCondition is split into a list of string rows with ',' passed as the field
            // separator; only the first row is examined, and its third field is read as the
            // minimum level.
            List<List<string>> preConList = StringUtil.FormatStr22DList(taskCfg.PreCondition, null, ',');
            if (preConList.Count > 0)
            {
                if (preConList[0].Count > 2)
                {
                    // int.Parse throws on a non-numeric third field, which ends the whole
                    // selection with an exception rather than skipping that one template.
                    int minLv = int.Parse(preConList[0][2]);
                    if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= minLv)
                    {
                        validList.Add(taskCfg);
                    }
                }
            }
        }
        // The int overload of Random.Range excludes its upper bound, so with three valid templates
        // the index is 0, 1 or 2, each equally likely.
        taskCfg = validList.Count > 0 ? validList[UnityEngine.Random.Range(0, validList.Count)] : null;
        return taskCfg;
    }

    // ------------------------------------------------------------
    // 根据任务ID 解析任务目标条件
    // ------------------------------------------------------------
    /// <summary>
    /// Gets the task deploy item info list by task identifier.
    /// </summary>
    /// <returns>The task deploy item info list by task identifier.</returns>
    /// <param name="taskId">Task identifier.</param>
    public static List<DeployItemInfo> GetTaskDeployItemInfoListByTaskId(int taskId)
    {
        List<DeployItemInfo> deployInfoList = new List<DeployItemInfo>();
        // cfg is dereferenced directly, so callers must pass an id whose task config exists.
        ConfigTaskconfig cfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        List<List<string>> conList = StringUtil.FormatStr22DList(cfg.TargetCondition, null, ',');
        // Each condition row becomes one DeployItemInfo, in row order, with param set to the task
        // id before parseData fills the rest. TaskShortDescript, IsComplateTask and AddGodBookTask
        // rely on this order, reading row 0 or pairing row i with progress key i+1.
        for (int i = 0; i < conList.Count; i++)
        {
            DeployItemInfo info = new DeployItemInfo();
            info.param = taskId;
            info.parseData(conList[i]);
            deployInfoList.Add(info);
        }

        return deployInfoList;
    }

    // ------------------------------
    // 任务标题
    // ------------------------------
    /// <summary>
    /// Tasks the title.
    /// </summary>
    /// <returns>The title.</returns>
    /// <param name="taskId">Task identifier.</param>
    /// <param name="toProcess">To process.</param>
    /// <param name="maxProcess">Max process.</param>
    public static string TaskTitle(int taskId, int toProcess = 0, int maxProcess = 0)
    {
        // An unknown id returns the empty string; a known task whose kind matches no branch below
        // returns its bare config title.
        string title = "";
        int process = 0;
        int maxCount = 0;
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null)
        {
            // fontStr is appended to the raw title before formatting, so its {0}/{1} receive
            // progress and max. Any placeholders already in config.Title take the same two values.
            string fontStr = "({0}/{1})";
            title = config.Title;
            if (TaskConst.IsDailTask(taskId))
            {
                process = model.dailyTaskRing;
                // Daily rings up to 20 are shown out of 20 and later rings out of 50: ring 20
                // shows (20/20) and ring 21 shows (21/50).
                if (model.dailyTaskRing <= 20)
                {
                    maxCount = 20;
                }
                else
                {
                    maxCount = 50;
                }
                // Caller values replace the model's ring only when both are non-zero; passing just
                // one of them is ignored and the ring from the model is shown.
                if (toProcess != 0 && maxProcess != 0)
                {
                    process = toProcess;
                    maxCount = maxProcess;
                }
                title = string.Format(title + fontStr, process, maxCount);
            }
            else if (TaskConst.IsCatchGhostTask(taskId))
            {
                process = model.catchGhostRing;
                // Catch ghost progress is always shown out of 20 unless the caller supplies both
                // values.
                maxCount = 20;
                if (toProcess != 0 && maxProcess != 0)
                {
                    process = toProcess;
                    maxCount = maxProcess;
                }
                title = string.Format(title + fontStr, process, maxCount);

            }
            else if (TaskConst.IsTreasureMapTask(taskId))
            {
                process = model.treasureMapRing;
                // Treasure map progress is shown out of 10 unless the caller supplies both values.
                maxCount = 10;
                if (toProcess != 0 && maxProcess != 0)
                {
                    process = toProcess;
                    maxCount = maxProcess;
                }
                title = string.Format(title + fontStr, process, maxCount);
            }
            else if (TaskConst.IsTrialCopyTask(taskId) || TaskConst.IsTrialRewardTask(taskId))
            {
                game_common.net_msg.SyncTrialData trialData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
                // Trial tasks format the config title itself with the synced mission number, with
                // no fraction appended.
                title = string.Format(config.Title, trialData.mission_num);
            }
            else if (TaskConst.IsDemonTowerTask(taskId) || TaskConst.IsDemonTowerRewardTask(taskId))
            {
                // Tower tasks put the current floor into the config title, again with no fraction
                // appended.
                title = string.Format(config.Title, ModelManager.Get<DemonTowerModel>().cur_floor);
            }
            else if (TaskConst.IsWeekTaskLink(taskId))
            {
                // The week link shows ring minus 1, modulo 10. Ring 13 gives 12 % 10 = 2, shown as
                // (2/10); ring 1 shows (0/10); ring 0 would give -1, which is rejected, so it
                // keeps 0.
                process = model.weekTaskLinkRing - 1;
                process = process >= 0 ? process : model.weekTaskLinkRing;
                process = process % 10;
                maxCount = 10;
                if (toProcess != 0 && maxProcess != 0)
                {
                    process = toProcess;
                    maxCount = maxProcess;
                }
                title = string.Format(title + fontStr, process, maxCount);
            }
            else if (TaskConst.IsGuildWanted(taskId)) // 公会讨伐任务
            {
                // Guild wanted progress comes from its own ring and is shown out of 10.
                process = model.guildWantedRing;
                maxCount = 10;
                if (toProcess != 0 && maxProcess != 0)
                {
                    process = toProcess;
                    maxCount = maxProcess;
                }
                title = string.Format(title + fontStr, process, maxCount);
            }
        }
        return title;
    }

    // -------------------------------
    // 任务的简短描叙 显示在任务模板上
    // -------------------------------
    /// <summary>
    /// Tasks the short descript.
    /// 现阶段为了方便，把任务简短描叙也作为一个描叙模板放到ConfigTaskconfig.xlsm中去
    /// 一些任务的简短描述需要根据条件 动态变化 
    /// 如果只是根据xlsm中配置的描叙的话，就不会有子任务完成几个几个的提示了
    /// </summary>
    /// <returns>The short descript.</returns>
    /// <param name="taskId">Task identifier.</param>
    /// <param name="taskInfo">Task info.</param>
    public static string TaskShortDescript(int taskId, TaskItemInfo taskInfo)
    {
        // The empty string is returned when the config is missing. Otherwise one branch chosen by
        // category or task kind builds the text, and a finished server task replaces it at the
        // end.
        string descript = "";
        ConfigTaskconfig config = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (config != null)
        {
            // serverTaskInfo is the live entry from the model's task map, which may be absent; it
            // is separate from the taskInfo argument, and some branches read one while others read
            // the other.
            TaskItemInfo serverTaskInfo = null;
            if (model.taskItemInfoList.tasks.ContainsKey(taskId))
            {
                serverTaskInfo = model.taskItemInfoList.tasks[taskId];
            }
            // 提交物品类型
            if (config.TaskCategory == 2 || config.TaskCategory == 4)
            {
                // Categories 2 and 4 are tested before any task-kind check, so such tasks never
                // reach the later branches even if they are also grow guide or god book tasks.
                List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
                // With several rows each item name is appended through AddSubmitItemTask; a single
                // row gets an inline (have/need) instead, and zero rows leave the text empty.
                if (deployInfoList.Count > 1)
                {
                    StringBuilder sbTitle = new StringBuilder();
                    for (int i = 0; i < deployInfoList.Count; i++)
                    {
                        sbTitle.Append(AddSubmitItemTask(deployInfoList[i]));
                    }
                    descript = config.ShortDescript + sbTitle;
                }
                else if (deployInfoList.Count > 0)
                {
                    DeployItemInfo deployInfo = deployInfoList[0];
                    int bigTypeItemId = deployInfo.param1;
                    int maxNum = deployInfo.param2;
                    int curNum = 0;
                    // Only type 3 rows read the bag; any other type shows 0 held.
                    if (deployInfo.type == 3)
                    {
                        curNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(bigTypeItemId);
                    }
                    // The held count is capped at the requirement: holding 7 of 5 shows (5/5).
                    int process = curNum > maxNum ? maxNum : curNum;
                    // Career transfer tasks in state 4 always show a full fraction regardless of
                    // the bag. taskInfo is read here, so it must be non-null for those tasks.
                    if(TaskConst.IsCareerTransferTask(taskId) && taskInfo.TaskState == 4)
                    {
                        descript = config.ShortDescript + "(" + maxNum + "/" + maxNum + ")";
                    }
                    else
                    {
                        descript = config.ShortDescript + "(" + process + "/" + maxNum + ")";
                    }
               
                }
            }
            else if (TaskConst.IsGrowGuideTask(taskId))
            {
                if (serverTaskInfo != null)
                {
                    // Server progress is capped at total and fed to the ShortDescript template as
                    // {0}: progress 12 of total 10 is shown as 10. Without a server entry the text
                    // stays empty.
                    int curProcess = serverTaskInfo.progress >= serverTaskInfo.total ? serverTaskInfo.total : serverTaskInfo.progress;
                    descript = string.Format(config.ShortDescript, curProcess);
                }
            }
            else if (TaskConst.IsTrialCopyTask(taskId))// 无尽试炼
            {
                game_common.net_msg.SyncTrialData trialData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
                // A challenge of type 1 replaces the synced challenge name with the monster
                // config's name when that config exists; any other type, or a missing monster
                // config, shows the synced name as is.
                int type = trialData.challentype;
                string showName = trialData.challengename;
                if (type == 1)// 挑战对象：类型1 怪物
                {
                    ConfigMonster monsterCfg = ConfigManager.GetConfig<ConfigMonster>(trialData.challenmodelid);
                    if (monsterCfg != null)
                    {
                        showName = monsterCfg.Name;
                    }
                }
                descript = string.Format(config.ShortDescript, showName);
            }
            else if (TaskConst.IsDemonTowerTask(taskId))// 爬塔 
            {
                DemonTowerModel dtm = ModelManager.Get<DemonTowerModel>();
                // The monster comes from the tower model's NPC id for the current floor; a missing
                // config puts ??? into the template instead of a name.
                ConfigMonster monsterCfg = ConfigManager.GetConfig<ConfigMonster>(dtm.GetNpcId(dtm.cur_floor));
                if (monsterCfg != null)
                {
                    descript = string.Format(config.ShortDescript, monsterCfg.Name);
                }
                else
                {
                    descript = string.Format(config.ShortDescript, "???");
                }
            }
            else if (TaskConst.IsTrialRewardTask(taskId))// 无尽试炼宝箱领取
            {
                game_common.net_msg.SyncTrialData trialData = RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.sync_trialdata;
                // The trial box config is keyed by the synced mission number, and its TrialBoxId
                // keys the interaction config whose name is shown. Both configs must exist, since
                // their fields are read directly.
                ConfigTrialbox trialBoxCfg = ConfigManager.GetConfig<ConfigTrialbox>(trialData.mission_num);
                ConfigIntersconfig intesCfg = ConfigManager.GetConfig<ConfigIntersconfig>(trialBoxCfg.TrialBoxId);
                descript = string.Format(config.ShortDescript, intesCfg.name);
            }
            else if (TaskConst.IsDemonTowerRewardTask(taskId))// 爬塔宝箱领取
            {
                DemonTowerModel dtm = ModelManager.Get<DemonTowerModel>();
                // The tower box id for the current floor keys the interaction config, which must
                // exist because its name is read directly.
                int boxId = dtm.GetBoxId(dtm.cur_floor);
                ConfigIntersconfig intesCfg = ConfigManager.GetConfig<ConfigIntersconfig>(boxId);
                descript = string.Format(config.ShortDescript, intesCfg.name);
            }
            else if (TaskConst.IsShipTask(taskId))//天机阁任务
            {
            }
            else if (TaskConst.IsKillMulCountTask(taskId))//斩妖除魔
            {
                // The plain short text appears only when the server map holds this task; otherwise
                // the text stays empty.
                if (serverTaskInfo != null)
                {
                    descript = config.ShortDescript;
                }
            }
            else if (TaskConst.IsLookTreasureTask(taskId))//召集兄弟
            {
                // Progress is capped at 10 and shown against a fixed 10: progress 14 shows
                // (10/10). serverTaskInfo must exist here, since it is read without a check.
                int curProcess = serverTaskInfo.progress < 10 ? serverTaskInfo.progress : 10;
                descript = string.Format(config.ShortDescript + "（{0}/{1}）", curProcess, 10);
            }
            else if (TaskConst.IsGodBookTask(taskId))
            {
                // 与鬼神书相关的任务列表，主要的作用要显示5个心法ID的任务进度          
                List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);


                // With condition rows AddGodBookTask builds the coloured per-condition text; with
                // none the plain short text is used.
                if (deployInfoList.Count > 0)
                {
                    descript = AddGodBookTask(taskId, deployInfoList, taskInfo);
                }
                else
                {
                    descript = config.ShortDescript;
                }
            }
            else if (config.TaskCategory == 1)
            {
                List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
                // Category 1 reads row 0 whenever Count is not above 1, so it needs at least one
                // row. Suffixes appear when there are several targets or the single target needs
                // more than one; a single one-off target shows just the short text.
                if (deployInfoList.Count > 1 || deployInfoList[0].param2 > 1)
                {
                    StringBuilder sbTitle = new StringBuilder();
                    for (int i = 0; i < deployInfoList.Count; i++)
                    {
                        sbTitle.Append(AddFightMulTask(deployInfoList[i], taskInfo));
                    }
                    descript = config.ShortDescript + sbTitle;
                }
                else
                {
                    descript = config.ShortDescript;
                }
            }
            else if (config.TaskCategory == 9)
            {

                // 成就任务
                List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
                // 三个成就任务，需要特殊处理，菜单栏显示需要标记灯塔和天命圈是否已经点亮的个数
                if (deployInfoList.Count > 0 && deployInfoList[0].type == 77)
                {
                    // The first row's type decides the layout for the whole list: with type 77,
                    // one AddAchieveTask piece is appended per row.
                    StringBuilder sbTitle = new StringBuilder();
                    for (int i = 0; i < deployInfoList.Count; i++)
                    {
                        sbTitle.Append(AddAchieveTask(deployInfoList[i], taskInfo));
                    }
                    descript = config.ShortDescript + sbTitle;
                }
                else if (deployInfoList.Count > 0 && deployInfoList[0].type == 171)
                {
                    DeployItemInfo deployInfo = deployInfoList[0];
                    int maxNum = deployInfo.param2;
                    // Type 171 compares the transfer model's luck light count with param2, capped:
                    // 4 lit of 3 needed shows (3/3).
                    int luck = ModelManager.Get<TransferModel>().GetTransferLuckLightNum();
                    int process = luck > maxNum ? maxNum : luck;
                    descript = config.ShortDescript + string.Format("({0}/{1})", process, maxNum);
                }
                else if (deployInfoList.Count > 0 && deployInfoList[0].type == 172)
                {
                    DeployItemInfo deployInfo = deployInfoList[0];
                    // Type 172 passes param1 as the line id to the soul light count and caps the
                    // count at param2 in the same way.
                    int lineId = deployInfo.param1;
                    int maxNum = deployInfo.param2;
                    int lightNum = ModelManager.Get<TransferModel>().GetTransferSoulLightNum(lineId);
                    int process = lightNum > maxNum ? maxNum : lightNum;
                    descript = config.ShortDescript + string.Format("({0}/{1})", process, maxNum);
                }
                else
                {
                    descript = config.ShortDescript;
                }
            }
            else
            {
                // 其他情况的任务的特殊显示
                List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
               // Outside the named categories, a fraction is added only when the first row is type
               // 153; the strengthen suit level is truncated to int and capped at param2.
               if(deployInfoList.Count > 0 && deployInfoList[0].type == 153)
                {
                    DeployItemInfo deployInfo = deployInfoList[0];
                    int maxNum = deployInfo.param2;
                    // The cast to int drops any fraction of the suit level, so 2.9 counts as 2.
                    int lightNum = (int)EquipUtil.GetStrengSuitLevel();
                    int process = lightNum > maxNum ? maxNum : lightNum;
                    descript = config.ShortDescript + string.Format("({0}/{1})", process, maxNum);
                }
                else
                {
                    descript = config.ShortDescript;
                }
            }
            // This runs last, so it overrides every branch above: a server task in state 1 shows
            // the ShortDescript from its own task template instead of the formatted text.
            if (serverTaskInfo != null && serverTaskInfo.TaskState == 1)
            {
                // 如果完成了，就显示完成的描叙
                descript = serverTaskInfo.taskTemplate.ShortDescript;
            }
        }

        return descript;
    }

    /// <summary>
    /// Adds the submit item task.
    /// </summary>
    /// <returns>The submit item task.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    private static string AddSubmitItemTask(DeployItemInfo deployInfo)
    {
        // param1 is the big type item id and param2 the count required to hand in.
        int bigTypeItemId = deployInfo.param1;
        int maxNum = deployInfo.param2;
        int curNum = 0;
        if (deployInfo.type == 3)
        {
            curNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(bigTypeItemId);
        }
        // The count is capped at the requirement, as in TaskShortDescript.
        int process = curNum > maxNum ? maxNum : curNum;
        // The name comes from the big type item config keyed by param1. A missing config logs an
        // error and returns an empty piece, so the caller's loop still goes on.
        ConfigBigtypeitem config = ConfigManager.GetConfig<ConfigBigtypeitem>(deployInfo.param1);
        if (config != null)
        {
            string smallColor = string.Empty;
            string tailColor = string.Empty;
            // A met requirement wraps the whole piece, name and fraction, in the green colour tag.
            if (process >= maxNum)
            {
                smallColor = "<color=#00ff00>";
                tailColor = "</color>";
                process = maxNum;
            }

            // Each piece starts with a space so that pieces joined by the caller stay apart. 3 of
            // 5 gives " Name(3/5)"; 5 of 5 gives the same text inside the colour tag; a
            // requirement of 1 shows only the name.
            if (maxNum > 1)
            {
                return smallColor + " " + config.Name + "(" + process + "/" + maxNum + ")" + tailColor;
            }
            else
            {
                return smallColor + " " + config.Name + tailColor;
            }
        }
        else
        {
            Log.LogError("任务配置的物品为空：id = " + deployInfo.param1);
        }

        return string.Empty;
    }

    /// <summary>
    /// 击杀怪物次数等任务
    /// </summary>
    /// <returns>The fight mul task.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    private static string AddFightMulTask(DeployItemInfo deployInfo, TaskItemInfo taskInfo)
    {
        // curNum stays 0 when taskInfo has no accept data or no progress entry matches param1.
        int curNum = 0;
        int maxNum = deployInfo.param2;

        string smallColor = string.Empty;
        string tailColor = string.Empty;
        string smallColorNum = string.Empty;
        string tailColorNum = string.Empty;
        string monsterName = string.Empty;

        // 对象击杀数量
        //要考虑的情况如下：
        //1.怪物或副本的vo模型空或和服务器不统一
        //2.服务端记录到进度，但是配置表里没配 怎么处理服务器进度，
        //3.要注意trytimes掉线重连推送过来的字段是target_process。
        if (taskInfo != null && taskInfo.acceptTaskInfo != null && taskInfo.acceptTaskInfo.targetprocess != null)
        {
            // targetprocess is walked through its map enumerator. Values that are not ProgressInfo
            // are skipped, and the first entry whose code equals param1 ends the search, so any
            // later duplicates are ignored.
            Dictionary<object, object>.Enumerator it = taskInfo.acceptTaskInfo.targetprocess.GetMapIEnumerator();
            while (it.MoveNext())
            {
                var info = it.Current.Value as game_common.net_msg.ProgressInfo;
                if (info != null)
                {
                    if (deployInfo.param1 == info.code)//找到一样的任务目标
                    {
                        //当前该任务目标值
                        curNum = info.num;

                        // There are three states. Reached colours both name and count and caps the
                        // count. Not started (num below 1) adds no colour. In progress colours
                        // only the count. With max 10: num 12 shows (10/10) all coloured, num 0
                        // shows (0/10) plain, num 4 shows (4/10) with only the count coloured.
                        if (info.num >= maxNum) //目标是否已经达成
                        {
                            smallColor = "<color=#00ff00>";
                            tailColor = "</color>";
                            smallColorNum = "<color=#00ff00>";
                            tailColorNum = "</color>";
                            curNum = maxNum;
                        }
                        else if (info.num < 1)//还没达成 并且还没开始
                        {

                        }
                        else
                        {
                            //已经开始打怪，那么显示绿色数量
                            smallColorNum = "<color=#00ff00>";
                            tailColorNum = "</color>";
                        }

                        break;
                    }
                }
            }
        }

        //怪物数量膜拜
        if (deployInfo.type == 1)
        {
            // Type 1 rows name a monster and type 68 rows a dungeon. Any other type leaves the
            // name empty, so only the space and the count appear.
            ConfigMonster config = ConfigManager.GetConfig<ConfigMonster>(deployInfo.param1);
            if (config != null)
            {
                monsterName = config.Name;
            }
            else
            {
                Log.LogError("monster配置为空：id = " + deployInfo.param1);
            }
        }
        else if (deployInfo.type == 68)//副本次数
        {
            ConfigDungeonconfig config = ConfigManager.GetConfig<ConfigDungeonconfig>(deployInfo.param1);
            if (config != null)
            {
                // Career transfer tasks keep the dungeon name blank. taskInfo is dereferenced
                // here, so type 68 rows need a non-null taskInfo.
                if (!TaskConst.IsCareerTransferTask(taskInfo.taskId))
                {
                    monsterName = config.Name;
                }
            }
            else
            {
                Log.LogError("ConfigDungeonconfig配置为空：id = " + deployInfo.param1);
            }
        }


        // The count sits outside the name's colour tag and carries its own tag, so name and count
        // can be coloured separately. A target of 1 or less shows the name alone.
        if (maxNum > 1)
        {
            return smallColor + " " + monsterName + tailColor + smallColorNum + "(" + curNum + "/" + maxNum + ")" + tailColorNum;
        }
        else
        {
            return smallColor + " " + monsterName + tailColor;
        }

    }

    /// <summary>
    /// 检查击杀怪物次数等任务 是否条件已达成
    /// </summary>
    /// <returns><c>true</c>, if fight mul task was checked, <c>false</c> otherwise.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    static bool CheckFightMulTask(DeployItemInfo deployInfo, TaskItemInfo taskInfo)
    {
        // This uses the same matching as AddFightMulTask but only reports whether the first
        // matching entry has num at or above param2. A match below that stops the search with
        // false, and no match or missing accept data also gives false.
        int maxNum = deployInfo.param2;
        if (taskInfo != null && taskInfo.acceptTaskInfo != null && taskInfo.acceptTaskInfo.targetprocess != null)
        {
            Dictionary<object, object>.Enumerator it = taskInfo.acceptTaskInfo.targetprocess.GetMapIEnumerator();
            while (it.MoveNext())
            {
                var info = it.Current.Value as game_common.net_msg.ProgressInfo;
                if (info != null)
                {
                    if (deployInfo.param1 == info.code)//找到一样的任务目标
                    {
                        if (info.num >= maxNum) //目标是否已经达成
                        {
                            return true;
                        }
                        else if (info.num < 1)//还没达成 并且还没开始
                        {

                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Adds the achieve task.
    /// </summary>
    /// <returns>The achieve task.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    /// <param name="taskInfo">Task info.</param>
    private static string AddAchieveTask(DeployItemInfo deployInfo, TaskItemInfo taskInfo)
    {
        // The progress matching and colouring follow AddFightMulTask. nameStr stays empty in this
        // method, so each piece is a leading space plus the coloured count.
        int curNum = 0;
        int maxNum = deployInfo.param2;

        string smallColor = string.Empty;
        string tailColor = string.Empty;
        string smallColorNum = string.Empty;
        string tailColorNum = string.Empty;
        string nameStr = string.Empty;

        // 对象击杀数量
        //要考虑的情况如下：
        //1.怪物或副本的vo模型空或和服务器不统一
        //2.服务端记录到进度，但是配置表里没配 怎么处理服务器进度，
        //3.要注意trytimes掉线重连推送过来的字段是target_process。
        if (taskInfo != null && taskInfo.acceptTaskInfo != null && taskInfo.acceptTaskInfo.targetprocess != null)
        {
            Dictionary<object, object>.Enumerator it = taskInfo.acceptTaskInfo.targetprocess.GetMapIEnumerator();
            while (it.MoveNext())
            {
                var info = it.Current.Value as game_common.net_msg.ProgressInfo;
                if (info != null)
                {
                    if (deployInfo.param1 == info.code)//找到一样的任务目标
                    {
                        //当前该任务目标值
                        curNum = info.num;

                        if (info.num >= maxNum) //目标是否已经达成
                        {
                            smallColor = "<color=#00ff00>";
                            tailColor = "</color>";
                            smallColorNum = "<color=#00ff00>";
                            tailColorNum = "</color>";
                            curNum = maxNum;
                        }
                        else if (info.num < 1)//还没达成 并且还没开始
                        {

                        }
                        else
                        {
                            //已经开始，那么显示绿色数量
                            smallColorNum = "<color=#00ff00>";
                            tailColorNum = "</color>";
                        }

                        break;
                    }
                }
            }
        }

        if (deployInfo.type == 77)
        {
            Log.LogError("ConfigAchieve配置为空：id = " + deployInfo.param1);
        }


        // A target of 1 or less returns only the leading space and the colour tags.
        if (maxNum > 1)
        {
            return smallColor + " " + nameStr + tailColor + smallColorNum + "(" + curNum + "/" + maxNum + ")" + tailColorNum;
        }
        else
        {
            return smallColor + " " + nameStr + tailColor;
        }

    }

    /// <summary>
    /// 打开鬼神书书任务菜单需要显示5个鬼神的完成状态
    /// </summary>
    /// <param name="taskId">任务id</param>
    /// <param name="deployInfoList">任务条件列表</param>
    /// <param name="taskInfo">当前任务</param>
    /// <returns></returns>
    static string AddGodBookTask(int taskId, List<DeployItemInfo> deployInfoList, TaskItemInfo taskInfo)
    {
        // An empty string is returned when the task config is missing.
        string descript = "";

        List<string> paramList = new List<string>();
        // The config's ShortDescript serves as a format template that takes a pair of colour tags
        // for each condition.
        ConfigTaskconfig taskCfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (taskCfg == null)
        {
            return descript;
        }

        // When TaskModel reports the task finished, every condition is drawn as done whatever the
        // progress says.
        bool isGroupTaskFinished = ModelManager.Get<TaskModel>().IsFinishTask(taskId);

        //2个以上的任务条件才生成描叙 否则读xlsm就可以了
        if (deployInfoList.Count > 1)
        {
            int count = 0;
            int total = deployInfoList.Count;
            for (int i = 0; i < deployInfoList.Count; i++)
            {
                // progressDic is keyed from 1, so row i pairs with key i+1: the third row reads
                // key 3 and compares it with that row's param2.
                int taskIndex = i + 1;
                if (isGroupTaskFinished || (taskInfo != null && taskInfo.progressDic.ContainsKey(taskIndex) && taskInfo.progressDic[taskIndex] >= deployInfoList[i].param2))
                {
                    // Each row adds an opening and a closing tag, so the template's placeholders
                    // run {0},{1} for row 1, {2},{3} for row 2, and so on; five rows fill {0} to
                    // {9}.
                    paramList.Add("<color=#0d7a0b>");
                    paramList.Add("</color>");
                    count++;
                }
                else
                {
                    paramList.Add("<color=#dd0303>");
                    paramList.Add("</color>");
                }
            }
            // string.Format throws a FormatException if the template refers to an index at or
            // above twice the row count.
            descript = string.Format(taskCfg.ShortDescript, paramList.ToArray());

            // Done rows are counted for the suffix: 3 of 5 done appends " (3/5)" in #dd0303, and
            // all 5 done appends " (5/5)" in #0d7a0b.
            if (count >= total)
            {
                descript += string.Format("<color={0}> ({1}/{2})</color>", "#0d7a0b", total, total);
            }
            else
            {
                descript += string.Format("<color={0}> ({1}/{2})</color>", "#dd0303", count, total);
            }
        }
        else
        {
            // This is the single-row or empty-list form. Progress comes from taskInfo.progress (0
            // without a task), and the target is row 0's param2, or 1 when there is no row.
            int count = 0;
            if (taskInfo != null)
            {
                count = taskInfo.progress;
            }
            int deployCount = 1;
            if (deployInfoList.Count > 0)
            {
                deployCount = deployInfoList[0].param2;
            }

            // Finished shows target/target. With progress 2 of 4 the text is " (2/4)" in #dd0303;
            // with progress 5 of 4 it is " (4/4)" in #0d7a0b.
            if (isGroupTaskFinished || (count >= deployCount))
            {
                descript = taskCfg.ShortDescript + string.Format("<color={0}> ({1}/{2})</color>", "#0d7a0b", deployCount, deployCount);
            }
            else
            {
                descript = taskCfg.ShortDescript + string.Format("<color={0}> ({1}/{2})</color>", "#dd0303", count, deployCount);
            }

        }

        return descript;
    }

    /// <summary>
    /// Checks the achieve task.
    /// </summary>
    /// <returns><c>true</c>, if achieve task was checked, <c>false</c> otherwise.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    /// <param name="taskInfo">Task info.</param>
    static bool CheckAchieveTask(DeployItemInfo deployInfo, TaskItemInfo taskInfo)
    {
        // The same first-match rule as CheckFightMulTask, used for category 9 lists that start
        // with type 77.
        int maxNum = deployInfo.param2;
        if (taskInfo != null && taskInfo.acceptTaskInfo != null && taskInfo.acceptTaskInfo.targetprocess != null)
        {
            Dictionary<object, object>.Enumerator it = taskInfo.acceptTaskInfo.targetprocess.GetMapIEnumerator();
            while (it.MoveNext())
            {
                var info = it.Current.Value as game_common.net_msg.ProgressInfo;
                if (info != null)
                {
                    if (deployInfo.param1 == info.code)//找到一样的任务目标
                    {
                        if (info.num >= maxNum) //目标是否已经达成
                        {
                            return true;
                        }
                        else if (info.num < 1)//还没达成 并且还没开始
                        {

                            break;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }

        return false;
    }

    /// <summary>
    /// 检查提交物品类任务是否已经满足完成要求
    /// </summary>
    /// <returns><c>true</c>, if submit item task was checked, <c>false</c> otherwise.</returns>
    /// <param name="deployInfo">Deploy info.</param>
    private static bool CheckSubmitItemTask(DeployItemInfo deployInfo)
    {
        // Only type 3 rows read the bag; other types count 0 held.
        int bigTypeItemId = deployInfo.param1;
        int maxNum = deployInfo.param2;
        int curNum = 0;
        if (deployInfo.type == 3)
        {
            curNum = ModelManager.Get<BagModel>().Pack.GetBigTypeItemNum(bigTypeItemId);
        }
        int process = curNum > maxNum ? maxNum : curNum;
        ConfigBigtypeitem config = ConfigManager.GetConfig<ConfigBigtypeitem>(deployInfo.param1);
        // True needs both an existing big type item config and the capped count at param2. A
        // param2 of 0 passes at once whenever the config exists.
        if (config != null && process >= maxNum) //目标已经达成
        {
            return true;
        }

        return false;
    }


    /// <summary>
    /// 是否能做日常任务
    /// </summary>
    public static bool IsCanAcceptDailyTask
    {
        get
        {
            // All three must hold: no current daily task, a ring below 51 (so ring 50 still
            // passes), and a scene player level at least the const 5001 value. That const config
            // must exist, since its ConstValue is read directly.
            if (model.taskItemInfoList.CurDailyTask == null && (model.dailyTaskRing < 51) && ModelManager.Get<RoleModel>().SelfScenePlayer.player.level >= (int)ConfigManager.GetConfig<ConfigConstconfig>(5001).ConstValue)
            {
                return true;
            }

            return false;
        }
    }

    public static bool isCanDoWeekTaskLink()
    {
        int weekTaskLinkLimLv = 5;
        // Const 80004 is fetched once and kept in the static field. While it is missing the method
        // returns false and retries the lookup on the next call.
        if (_weekTaskLinkLimConst == null)
        {
            _weekTaskLinkLimConst = ConfigManager.GetConfig<ConfigConstconfig>(80004);
        }
        if (_weekTaskLinkLimConst != null)
        {
            weekTaskLinkLimLv = (int)_weekTaskLinkLimConst.ConstValue;
            // The role level must be below the world level plus the const: world 60 with const 5
            // admits levels up to 64.
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level < worldModel.WorldLevel + weekTaskLinkLimLv)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 是否可以修正日环星盘任务
    /// </summary>
    /// <returns></returns>
    public static bool IsCanDoWeekTaskLinkAndGiveTips()
    {
        return false;
    }

    /// <summary>
    /// 是否可以接受“日环星盘”
    /// </summary>
    public static bool isCanAcceptWeekTaskLink
    {
        get
        {
            // This warms the same static cache that isCanDoWeekTaskLink reads; the getter's own
            // checks do not use it.
            if (_weekTaskLinkLimConst == null)
            {
                _weekTaskLinkLimConst = ConfigManager.GetConfig<ConfigConstconfig>(80004);
            }

            // The minimum level defaults to 45 and is replaced by const 123001 when that config
            // exists.
            int weekTaskLinkLimLv = 45;
            ConfigConstconfig weekTaskLimCfg = ConfigManager.GetConfig<ConfigConstconfig>(123001);
            if (weekTaskLimCfg != null)
            {
                weekTaskLinkLimLv = (int)weekTaskLimCfg.ConstValue;
            }
            // The checks run in order: level, the synced week_task_flag equal to 1, then an
            // existing week link task. Any one of them returns false.
            if (RoleControl.MainRole.RoleBaseData.SyncData.player.level < weekTaskLinkLimLv)
            {
                return false;
            }
            // The flag is read from RoleModel's scene player, not from the main role's synced data
            // used for the level.
            if (ModelManager.Get<RoleModel>().SelfScenePlayer.syncselfset.task_sync_data.week_task_flag == 1)
            {
                return false;
            }
            if (model.taskItemInfoList.CurWeekTasLinkTask != null)
            {
                return false;
            }

            return true;
        }
    }

    /// <summary>
    /// 是否可以接受“日环星盘”
    /// </summary>
    public static bool IsCanAcceptWeekTaskLink()
    {
        // Unlike the property, this method guards the role chain and keeps checking after a
        // failure, so a too-low level and an existing task can both show a tip in one call; the
        // week flag is not checked here.
        bool ret = true;
        if (RoleControl.MainRole == null || RoleControl.MainRole.RoleBaseData == null || RoleControl.MainRole.RoleBaseData.SyncData == null || RoleControl.MainRole.RoleBaseData.SyncData.player == null)
        {
            return false;
        }
        int weekTaskLinkLimLv = 45;
        ConfigConstconfig weekTaskLimCfg = ConfigManager.GetConfig<ConfigConstconfig>(123001);
        if (weekTaskLimCfg != null)
        {
            weekTaskLinkLimLv = (int)weekTaskLimCfg.ConstValue;
        }
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.level < weekTaskLinkLimLv)
        {
            ret = false;
            // The level tip puts the required level number in front of the localized word 1002125.
            QuickTips.ShowMsg( weekTaskLinkLimLv.ToString() + LanguageManager.GetWord(1002125));
        }

        if (model.taskItemInfoList.CurWeekTasLinkTask != null)
        {
            ret = false;
            QuickTips.ShowMsg(LanguageManager.GetError(6003));
        }

        return ret;
    }

    /// <summary>
    /// 做日常任务
    /// </summary>
    public static void GoToAcceptDailyTask()
    {
        // Nothing happens when IsCanAcceptDailyTask is false.
        if (IsCanAcceptDailyTask)
        {
            int tarNpcId = 0;//拜访任务npc
            int careerId = ModelManager.Get<RoleModel>().SelfScenePlayer.player.model_id;
            ConfigCareerconfig config = ConfigManager.GetConfig<ConfigCareerconfig>(careerId);
            // The walk goes through WalkToNpcByWnd with NPC id 0, as set in tarNpcId.
            WalkUtil.WalkToNpcByWnd(tarNpcId);
        }
    }

    /// <summary>
    /// Gotos the do daily task.
    /// </summary>
    public static void GotoDoDailyTask()
    {
        // An active daily task becomes the selected task first, and then its TransformToTask event
        // is sent with the task id; without one the accept path in GoToAcceptDailyTask runs.
        TaskItemInfo currTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurDailyTask;
        if (currTask != null)
        {
            ModelManager.Get<TaskModel>().curSelectedTaskInfo = currTask;
            currTask.evt.Send(InsideEventType.TransformToTask, currTask.taskId);
        }
        else
        {
            GoToAcceptDailyTask();
        }
    }

    /// <summary>
    /// Gotos the do catch ghost task.
    /// </summary>
    public static void GotoDoCatchGhostTask()
    {
        // This follows the same pattern for catch ghost; with no active task it walks to the NPC
        // using CATCH_GHOST_ID as the NPC id.
        TaskItemInfo currTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurCatchGhostTask;
        if (currTask != null)
        {
            ModelManager.Get<TaskModel>().curSelectedTaskInfo = currTask;
            currTask.evt.Send(InsideEventType.TransformToTask, currTask.taskId);
        }
        else
        {
            WalkUtil.WalkToNpcByWnd(CATCH_GHOST_ID);
        }
    }
    /// <summary>
    /// 前往第一次请求国家令可做任务
    /// </summary>
    public static void GotoDoGuildWantedTask()
    {
        // This follows the same pattern for guild wanted, walking to GUILD_WANTED_NPC_ID when no
        // task is active.
        TaskItemInfo currTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurGuildWantedTask;
        if (currTask != null)
        {
            ModelManager.Get<TaskModel>().curSelectedTaskInfo = currTask;
            currTask.evt.Send(InsideEventType.TransformToTask, currTask.taskId);
        }
        else
        {
            WalkUtil.WalkToNpcByWnd(TaskUtil.GUILD_WANTED_NPC_ID);
        }
    }

    /// <summary> 
    /// 根据npc id 找出npc身上所有可提交的任务
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public static List<TaskItemInfo> GetCurNpcTakeTasks(int npcId)
    {
        // Every task in the model map is visited, and those whose finish NPC equals npcId are
        // kept, excluding hero battle tasks. Null entries are skipped, and the order follows the
        // dictionary's enumeration.
        List<TaskItemInfo> taskList = new List<TaskItemInfo>();
        TaskItemInfo taskInfo;
        Dictionary<int, TaskItemInfo>.Enumerator e = model.taskItemInfoList.tasks.GetEnumerator();
        while (e.MoveNext())
        {
            taskInfo = e.Current.Value;
            if (taskInfo != null)
            {
                //英雄试炼任务模块，不需要显示提交npc
                if(taskInfo.taskId == 2626)
                {
                    // Task 2626 is listed only once it is finished; while unfinished it is skipped
                    // for every NPC.
                    if (!taskInfo.IsFinish)
                        continue;
                }
                if (!TaskConst.IsHeroBattleTask(taskInfo.taskId) && taskInfo.TaskFinishNpcId == npcId)
                {
                    taskList.Add(taskInfo);
                }
            }
        }
        return taskList;
    }

    /// <summary>
    /// npc提交或者结束任务的时候主界面的提示对白
    /// </summary>
    /// <param name="npcId"></param>
    /// <returns></returns>
    public List<TalkData> GetCurNpcTalkDataList(int npcId)
    {
        List<TalkData> talkDataList = new List<TalkData>();

        List<TaskItemInfo> taskInfoList = GetCurNpcTakeTasks(npcId); //这个npc上可提交的任务
        for (int i = 0; i < taskInfoList.Count; i++)
        {
            var taskInfo = taskInfoList[i];
        }
        return talkDataList;
    }

    /// <summary>
    /// 跳转到npc接受“日环星盘”
    /// </summary>
    public static void GotoAcceptWeekTaskLinkTask()
    {
        // The target NPC id is fixed at 127.
        int fdNpcId = 127;
        WalkUtil.WalkToNPC(fdNpcId, (obj) =>
        {
            // The accept window opens only in the walk's arrival callback.
            model.taskNpcTalk.ShowAcceptWeekTaskLinkNpcWnd();
        });
    }

    /// <summary>
    /// 根据等级获得任务限制等级配置
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public static ConfigLimtask GetLimTaskByLevel(int lv)
    {
        // A linear scan over all ConfigLimtask entries; the first with level equal to lv wins, and
        // null means none matched. Entries are cast with as and read directly, so every entry must
        // be a ConfigLimtask.
        ConfigLimtask taskCfg = null;
        List<ConfigBase> cfgList = ConfigManager.GetConfigs<ConfigLimtask>();
        for (int i = 0; i < cfgList.Count; i++)
        {
            ConfigLimtask tempCfg = cfgList[i] as ConfigLimtask;
            if (tempCfg.level == lv)
            {
                taskCfg = tempCfg;
                break;
            }
        }
        return taskCfg;
    }

    /// <summary>
    /// 主线任务限制三个快捷菜单前三的列表
    /// </summary>
    /// <returns></returns>
    public static List<MenuBtnInfo> GetMainLineTaskLimOtherTasks()
    {
        // Up to three activity buttons plus one rest button, so the list holds one to four
        // entries, with rest always last.
        List<MenuBtnInfo> btns = new List<MenuBtnInfo>();

        DailyActivitesModel DailyActivitesModel = ModelManager.Get<DailyActivitesModel>();
        // Only activities with positive ids are taken, ordered by their config Sort value so that
        // the first three eligible ones win.
        List<DailyActivityVO> activeItems = DailyActivitesModel.dailyActivityMap.Values.Where(v => v.activeId > 0).OrderBy(v => v.activeCfg.Sort).ToList();
        // The list of shown activities, fetched with false, acts as the filter: an activity is
        // offered only if its id appears there.
        List<ConfigDailyactivites> dailyActInfoList = DailyActivitesModel.GetShowDailyActivitiesItem(false);
        for (int i = 0; i < activeItems.Count; i++)
        {
            var activeItem = activeItems[i];

            int cnt = DailyActivitesModel.GetActvityCount(activeItem.activeId);
            int maxCnt = activeItem.MaxCountNum;
            DailyactivitesState state = DailyActivitesModel.GetCurActivityState(activeItem.activeId, false);

            bool isNoLevelLimit = dailyActInfoList.FindIndex(
                (ConfigDailyactivites cfg) =>
                {
                    return cfg.ID == activeItem.activeId;
                }) > -1;

            // An offered activity also needs uses left (count below max) and a STARTING or ALLTIME
            // state.
            if (isNoLevelLimit && cnt < maxCnt)
            {
                if (state == DailyactivitesState.STARTING || state == DailyactivitesState.ALLTIME)
                {
                    MenuBtnInfo info = new MenuBtnInfo();
                    info.text = activeItem.activeCfg.Name;
                    // activeItem is declared inside the loop body, so each lambda captures its own
                    // activity.
                    info.clickCallBack = (obj) =>
                    {
                        activeItem.DoAceptActivity(Vector3.zero);
                    };

                    btns.Add(info);
                }
            }


            // The scan stops once the third button is added.
            if (btns.Count >= 3)
                break;
        }

        MenuBtnInfo restInfo = new MenuBtnInfo();
        restInfo.text = LanguageManager.GetWord(1002126);
        restInfo.clickCallBack = (obj) =>
        {
            // The level is checked at click time against the rest open level; below it, error 1012
            // is shown and rest does not start.
            if (RoleControl.MainRole.RoleBaseData._level < GlobalDefine.DaZuoOpenLv)
            {
                QuickTips.ShowErrorMsg(1012);
                return;
            }
            ModelManager.Get<RestModel>().BeginRestImmediate();
        };

        btns.Add(restInfo);

        return btns;
    }


    /// <summary>
    /// 自动寻路去找npc提交任务 提交道具的界面上显示所需提交物品的名称 数量
    /// </summary>
    /// <returns>The task submit item help.</returns>
    /// <param name="taskId">Task identifier.</param>
    public static List<string> GetTaskSubmitItemHelp(int taskId)
    {
        // The result is [name, count] as two strings, or an empty list when neither the live task
        // nor its config yields a condition. A missing item config leaves the name empty but still
        // adds the count.
        List<string> itemNameAndNumList = new List<string>();
        if (model.taskItemInfoList.tasks.ContainsKey(taskId))
        {
            // For an accepted task, its own deployItemInfo is read without a check, so it must be
            // set.
            TaskItemInfo info = model.taskItemInfoList.tasks[taskId];
            int bigTypeItemId = info.deployItemInfo.param1;
            int needNum = info.deployItemInfo.param2;
            ConfigBigtypeitem cfg = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeItemId);
            string itemName = "";
            if (cfg != null)
            {
                itemName = cfg.Name;
            }
            itemNameAndNumList.Add(itemName);
            itemNameAndNumList.Add(needNum.ToString());
        }
        else
        {
            ConfigTaskconfig cfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
            if (cfg != null)
            {
                // For a task that is not yet accepted, only the first TargetCondition row of the
                // config is parsed.
                List<List<string>> conList = StringUtil.FormatStr22DList(cfg.TargetCondition, null, ',');
                DeployItemInfo deployInfo = new DeployItemInfo();
                if (conList.Count > 0)
                {
                    deployInfo.parseData(conList[0]);

                    int bigTypeItemId = deployInfo.param1;
                    int needNum = deployInfo.param2;
                    ConfigBigtypeitem bigItemCfg = ConfigManager.GetConfig<ConfigBigtypeitem>(bigTypeItemId);
                    string itemName = "";
                    if (bigItemCfg != null)
                    {
                        itemName = bigItemCfg.Name;
                    }
                    itemNameAndNumList.Add(itemName);
                    itemNameAndNumList.Add(needNum.ToString());
                }
            }
        }

        return itemNameAndNumList;
    }


    /// <summary>
    /// 非彩蛋的任务当玩家在线且在家园的时候 由客户端发起探测提交请求 任务3.0中只有彩蛋的任务由客户端自动提交
    /// </summary>
    /// <param name="taskId"></param>
    /// <returns></returns>
    public static bool IsOnlineAutoSubmitTask(int taskId)
    {
        // The five listed kinds return false; every other task id returns true.
        if (TaskConst.IsGrowGuideTask(taskId)
            || TaskConst.IsArtifactTask(taskId)
            || TaskConst.IsGuildSalaryTask(taskId)
            || TaskConst.IsLegendRoadTask(taskId)
            || TaskConst.IsSubmitTreasureTask(taskId))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 该主线任务的奖励中是否带经验
    /// </summary>
    /// <returns></returns>
    public static bool IsMainLineTaskGiveExp()
    {
        // Exp stops once the level reaches world level plus 8: with world level 60, exp is given
        // up to level 67.
        if (RoleControl.MainRole.RoleBaseData.SyncData.player.level >= worldModel.WorldLevel + 8)
            return false;

        return true;
    }

    /// <summary>
    /// 得到当前所有有物品提交的任务奖励列表
    /// </summary>
    /// <returns></returns>
    public static List<TaskItemInfo> GetCurSunbmitItemTaskInfoList()
    {
        List<TaskItemInfo> submitTaskList = new List<TaskItemInfo>();
        Dictionary<int, TaskItemInfo>.Enumerator e = model.taskItemInfoList.tasks.GetEnumerator();
        while (e.MoveNext())
        {
            TaskItemInfo taskInfo = e.Current.Value;
            // Only each task's own deployItemInfo is checked for type 3; the tasks are visited in
            // the dictionary's enumeration order.
            if (taskInfo.deployItemInfo != null && taskInfo.deployItemInfo.type == 3)
            {
                submitTaskList.Add(taskInfo);
            }
        }
        return submitTaskList;
    }

    public static bool IsImmediatelySubmitItem(int taskId)
    {
        // True only for god tasks.
        if (TaskConst.IsGodTask(taskId))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 这个方法不走寻路，直接召唤npc让玩家去交任务
    /// </summary>
    /// <param name="info"></param>
    public static void FindNpcToRequestFinishTask(TaskItemInfo info)
    {
        // Nothing happens for null info, a missing template, or an unfinished task.
        if (info == null || info.taskTemplate == null)
        {
            return;
        }
        if (info.IsFinish)
        {
            //寻路自动交任务
            if (info.taskTemplate.NeedCreateNpc != info.taskTemplate.FinishNpcId)
            {
                // An OnTaskCreateNpc event with the finish NPC id is sent before the walk when
                // NeedCreateNpc differs from it.
                EventManager.Send(EventEnum.OnTaskCreateNpc, info.taskTemplate.FinishNpcId);
            }
            int tarNpc = info.taskTemplate.FinishNpcId;
            WalkUtil.WalkToNPC(tarNpc, delegate(object obj)
            {
                // On arrival the finish talk config is looked up. If it exists, the finish request
                // is sent from the talk window's callback; otherwise it is sent at once, both
                // times with 0 as the second argument.
                ConfigNpctalkconfig cfg = ConfigManager.GetConfig<ConfigNpctalkconfig>(info.taskTemplate.FinishTalk);
                if (cfg != null)
                {
                    UIManager.Instance.GetWndIntance<WndTaskTalk>().Show(cfg.IsSkip, cfg.TalkSections, () =>
                    {

                        model.RequestFinishTask(info.taskId, 0);

                    });
                }
                else
                {
                    model.RequestFinishTask(info.taskId, 0);
                }
            });
        }
    }



    /// <summary>
    /// 提取公用的获得提交物品的方法，拿到提交物品的Dictionary<bigItemType,num>
    /// </summary>
    /// <returns>The submit item dic.</returns>
    /// <param name="info">Task info.</param>
    public static Dictionary<int, int> GetSubmitItemDic(TaskItemInfo info)
    {
        // 这里存放提交物品的大类ID和需要提交的数量
        Dictionary<int, int> submitDic = new Dictionary<int, int>();
        // Only type 3 rows of the accepted deploy list are kept, keyed by big type id.
        // Dictionary.Add throws ArgumentException when two rows share the same param1.
        var list = info.acceptDeployList;
        for (int j = 0; j < list.Count; j++)
        {
            DeployItemInfo deployInfo = list[j];
            if (deployInfo.type == 3)
            {
                submitDic.Add(deployInfo.param1, deployInfo.param2);
            }
        }

        return submitDic;
    }

    /// <summary>
    /// 将Dic专成向服务器提交物品请求的数据结果
    /// </summary>
    /// <returns>The submit big item type request info.</returns>
    /// <param name="info">Task info.</param>
    public static List<game_common.net_msg.SBigTypeInfo> GetSubmitBigItemTypeReqInfoList(TaskItemInfo info)
    {
        // 这里存放提交物品的大类ID和需要提交的数量
        Dictionary<int, int> submitDic = GetSubmitItemDic(info);

        // One SBigTypeInfo is built per dictionary entry, in the dictionary's enumeration order,
        // carrying the id and the hand-in count.
        List<game_common.net_msg.SBigTypeInfo> bigItemList = new List<game_common.net_msg.SBigTypeInfo>();
        var submitListEnumerator = submitDic.GetEnumerator();
        while (submitListEnumerator.MoveNext())
        {
            game_common.net_msg.SBigTypeInfo bigTypeInfo = new game_common.net_msg.SBigTypeInfo();
            bigTypeInfo.big_type_itemId = submitListEnumerator.Current.Key;
            bigTypeInfo.hand_in_num = submitListEnumerator.Current.Value;
            bigItemList.Add(bigTypeInfo);
        }

        return bigItemList;
    }

    /// <summary>
    /// 选择gonggao装备进行提交
    /// </summary>
    /// <param name="bigItemType"></param>
    public static void SubmitRareItem(int bigItemType, int handInCount)
    {
        // Nothing opens when the bag holds no items of that big type.
        List<ItemInfo> itemInfo = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemType);
        if (itemInfo != null && itemInfo.Count > 0)
        {
            string itemSelectTitle = LanguageManager.GetWord(1000387);

            List<ItemInfo> resItem = itemInfo;
            // selectMax limits the picker to a single item.
            int selectMax = 1;
            Action<List<ItemInfo>> selectCallback = (List<ItemInfo> infoList) =>
            {
                // An empty selection shows word 1000266 and sends no request.
                if (infoList.Count == 0)
                {
                    QuickTips.ShowMsg(LanguageManager.GetWord(1000266));
                    return;
                }

                bool isRare = false;
                List<game_common.net_msg.SDropItemInfo> indexList = new List<game_common.net_msg.SDropItemInfo>();
                for (int i = 0; i < infoList.Count; i++)
                {
                    game_common.net_msg.SDropItemInfo info = new game_common.net_msg.SDropItemInfo();
                    info.item_id = infoList[i].templateId;
                    // Each chosen item goes out as one unit, with its template id, bind flag, bag
                    // type and slot.
                    info.item_num = 1;
                    info.is_bind = infoList[i].isBind ? 1 : 0;
                    info.bag_type = infoList[i].roomType;
                    info.bag_index = infoList[i].slot;
                    indexList.Add(info);

                    // isRare is overwritten for each item, so the last selected item decides; with
                    // selectMax 1 that is the only item.
                    isRare = infoList[i].IsHighQuality;
                }

                List<game_common.net_msg.SBigTypeItemInfo> infolist = new List<game_common.net_msg.SBigTypeItemInfo>();
                game_common.net_msg.SBigTypeItemInfo typeInfo = new game_common.net_msg.SBigTypeItemInfo();
                typeInfo.big_type_itemId = bigItemType;
                typeInfo.items = indexList;
                infolist.Add(typeInfo);

                // High-quality picks show a confirm window with word 1002127, and the hand-in
                // request is sent only from its callback.
                if (isRare) // 如果是神话物品的话，需要进行特殊提示
                {
                    UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo(string.Empty, LanguageManager.GetWord(1002127), () =>
                    {
                        ModelManager.Get<TaskModel>().OnMsgRequestHandInItem(infolist);
                    });
                }
                else
                {
                    ModelManager.Get<TaskModel>().OnMsgRequestHandInItem(infolist);
                }
            };
            WndSelectItemView.Show(itemSelectTitle, resItem, selectMax, selectCallback);
        }
    }

    /// <summary>
    /// 提交物品对应的是稀有物品或者需要提交指定物品 才需要玩家手动选择
    /// </summary>
    /// <returns><c>true</c>, if submit item is rare item or need self select item was ised , <c>false</c> otherwise.</returns>
    /// <param name="bigItemType">Big item type.</param>
    public static bool IsSubmitItemIsRareItemOrNeedSelfSelectItem(int bigItemType)
    {

        // Free returns false at once and Select forces true; otherwise the answer is true only
        // when any bag item of the type is high quality. Without a config, both config rules are
        // skipped.
        bool isNeed = false;
        bool isRare = false;
        bool isMustSelect = false;
        // infoList must be non-null, since it is iterated directly.
        List<ItemInfo> infoList = ModelManager.Get<BagModel>().Pack.GetItemsByBigType(bigItemType);
        ConfigBigtypeitem bigTypeItemCfg = ConfigManager.GetConfig<ConfigBigtypeitem>(bigItemType);
        if (bigTypeItemCfg != null)//如果主配置表里要求无脑提交，则不用管任何物品
        {
            isMustSelect = bigTypeItemCfg.IsSelected == (int)ItemSubmit.Select ? true : false;
            if (bigTypeItemCfg.IsSelected == (int)ItemSubmit.Free) //软办技可提交，不考虑其他情况，直接返回否
                return false;
        }



        for (int i = 0; i < infoList.Count; i++)
        {
            ItemInfo item = infoList[i];
            if (item.IsHighQuality)
            {
                isRare = true;
                break;
            }
        }

        if (isRare || isMustSelect)
        {
            isNeed = true;
        }

        return isNeed;
    }

    /// <summary>
    /// 检查是否满足任务条件 为提前提交做准备 目前没有做战斗胜利数的判断
    /// </summary>
    /// <returns><c>true</c>, if complate task was checked, <c>false</c> otherwise.</returns>
    /// <param name="taskId">Task identifier.</param>
    /// <param name="taskInfo">Task info.</param>
    public static bool IsComplateTask(int taskId, TaskItemInfo taskInfo)
    {
        // The result starts true and each check is ANDed into it. Category 2 or 4 with one row,
        // category 1 with a single one-off target, category 9 lists not starting with type 77, and
        // every other category all return true without any check.
        ConfigTaskconfig cfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);

        if (cfg == null)
        {
            return false;
        }
        bool isComplate = true;
        // 提交物品类型
        if (cfg.TaskCategory == 2 || cfg.TaskCategory == 4)
        {
            List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
            if (deployInfoList.Count > 1)
            {
                for (int i = 0; i < deployInfoList.Count; i++)
                {
                    // && short-circuits, so after the first false the remaining rows are not
                    // checked.
                    isComplate = isComplate && CheckSubmitItemTask(deployInfoList[i]);
                }
            }
        }
        else if (cfg.TaskCategory == 1)
        {
            List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
            // As in TaskShortDescript, category 1 reads row 0 and needs at least one row.
            if (deployInfoList.Count > 1 || deployInfoList[0].param2 > 1)
            {
                for (int i = 0; i < deployInfoList.Count; i++)
                {
                    isComplate = isComplate && CheckFightMulTask(deployInfoList[i], taskInfo);
                }
            }
        }
        else if (cfg.TaskCategory == 9)
        {

            // 成就任务
            List<DeployItemInfo> deployInfoList = GetTaskDeployItemInfoListByTaskId(taskId);
            // 三个成就任务，需要特殊处理，菜单栏显示需要标记灯塔和天命圈是否已经点亮的个数
            if (deployInfoList.Count > 0 && deployInfoList[0].type == 77)
            {
                for (int i = 0; i < deployInfoList.Count; i++)
                {
                    isComplate = isComplate && CheckAchieveTask(deployInfoList[i], taskInfo);
                }
            }
        }

        return isComplate;
    }

    /// <summary>
    /// 重复代码模块化
    /// </summary>
    public static TaskModel model
    {
        // The model is fetched from ModelManager on every access; this class caches nothing for
        // it.
        get
        {
            return ModelManager.Get<TaskModel>();
        }
    }

    /// <summary>
    /// The world level model is fetched from ModelManager on every access, like model.
    /// </summary>
    public static WorldLevelModel worldModel
    {
        get
        {
            return ModelManager.Get<WorldLevelModel>();
        }
    }

    /// <summary>
    /// 配置文件中可配的任务等级差值配置
    /// </summary>
    static ConfigConstconfig _weekTaskLinkLimConst;
}
