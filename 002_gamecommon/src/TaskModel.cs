/*
 * Keeps the client's picture of the player's tasks in step with the server: synced data drives the
 * task state, and request and response messages drive the task actions. When the self player is
 * created, SelfDataInited caches RoleModel, clears old state and fills acceptsTaskInfoDic and
 * taskItemInfoList from the synced accepted-task map. It then subscribes to that map's add, update
 * and delete callbacks and to the field callbacks for the ring counters. Outgoing requests go
 * through NetManager.SendMsg, and the handlers registered in RegisterEvent react to the replies
 * with tips, events or window changes. Week-ring reward panels raised during a battle scene wait
 * until the next scene load, and treasure-map use carries a flag from the collect-treasure
 * response to the later treasure-map-id notification.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

/// <summary>
/// Owns the task containers and the counters that task views read; each one is rebuilt from synced
/// data in SelfDataInited and cleared in ClearOnChangeRole.
/// </summary>
public class TaskModel : ModelBase
{
    /// <summary>
    /// Display-side task entries: tasks is keyed by task id, and the per-type lists and
    /// CanAcceptTaskList (keyed by config TaskType) sit alongside it.
    /// </summary>
    public TaskItemInfoList taskItemInfoList;
    /// <summary>
    /// Mirror of the synced accepted tasks, keyed by task_id; id 89 never enters it, and the
    /// InitTaskDic path also skips id 0.
    /// </summary>
    public Dictionary<int, AcceptedTaskSync> acceptsTaskInfoDic;
    public TaskItemInfo curSelectedTaskInfo;
    /// <summary>
    /// Set by RemoveAcceptTask to the id of the most recently removed accepted task, whether or not
    /// that task was known locally.
    /// </summary>
    public int curFinishTaskID;
    public int dailyTaskRing;
    /// <summary>
    /// Derived as 10 minus the number of synced treasure-map tasks, so 3 remaining tasks give 7.
    /// </summary>
    public int treasureMapRing;
    public int catchGhostRing;
    public int guildWantedRing;
    public int trialMissionRing;
    public int weekTaskLinkRing;
    /// <summary>
    /// A value of 2 means the whole week link is done, which changes which ring's award panel is
    /// shown.
    /// </summary>
    public int weekTaskLinkFlag;
    /// <summary>
    /// When a finish response arrives in a battle scene it is stored here instead of being passed
    /// to WndTask.ShowFinishTask.
    /// </summary>
    public MsgResponseFinishTask cacheFinishTaskResposeInfo;
    private List<int> _finishTaskIdList;
    private RoleModel _roleModel;
    public TaskNpcTalk taskNpcTalk;
    /// <summary>
    /// Set when a week-ring award panel would open during a battle scene; OnChangeScene shows the
    /// panel on the next scene load and clears the flag.
    /// </summary>
    private bool _needShowWeekOneCircleAwardPanel;
    /// <summary>
    /// Set by ReponseFinishTask when a treasure-map task finishes and no synced treasure-map tasks
    /// remain.
    /// </summary>
    private bool showNpcDialog;
    /// <summary>
    /// Id from the last RequestAcceptsTask call; ReponseAcceptTask decides what to open from this
    /// stored id, not from the response.
    /// </summary>
    private int curAccpetTaskId;
    /// <summary>
    /// Drop chosen by UseTreasureMapRespose from a collect-treasure response.
    /// </summary>
    private SDropItemInfo _dropItemInfo;
    /// <summary>
    /// Raised after a treasure-map drop is handled; the next treasure-map-id notification reads it
    /// and then lowers it.
    /// </summary>
    private bool _needNextTreasure;
    /// <summary>
    /// Scratch map that IsFinishTask rebuilds on every call, from a 32-bit word index to that
    /// word's finished-task bit mask.
    /// </summary>
    private Dictionary<int, int> finishSet = new Dictionary<int, int>();
    /// <summary>
    /// Dungeon ids from the latest May Day check response; each response replaces the whole list.
    /// </summary>
    public List<int> mayDayTaskInfo = new List<int>();

    /// <summary>
    /// Handlers are registered before the containers are created; this works because none of them
    /// fires until later network or scene events.
    /// </summary>
    public override void Init()
    {
        base.Init();

        RegisterEvent();

        this.taskNpcTalk = new TaskNpcTalk();
        this.taskNpcTalk.RegisterEvent();

        this.taskItemInfoList = new TaskItemInfoList();
        this.acceptsTaskInfoDic = new Dictionary<int, AcceptedTaskSync>();
        this._finishTaskIdList = new List<int>();

        // A relogin drops all task state in the same way a role change does.
        EventManager.Regist(EventEnum.OnRelogin, this.onClearData);
    }

    private void onClearData(object obj)
    {
        this.ClearOnChangeRole();
    }

    /// <summary>
    /// Empties every list in taskItemInfoList, then calls Dispose on it. Only weekTaskLinkRing is
    /// reset among the counters; the others are overwritten when WhenNotTaskDataInitOtherData runs
    /// again.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        this.taskItemInfoList.tasks.Clear();
        this.taskItemInfoList.CanAcceptTaskList.Clear();
        this.taskItemInfoList.CurMainTaskItemInfo = null;
        this.taskItemInfoList.mainTaskList.Clear();
        this.taskItemInfoList.dailyTaskList.Clear();
        this.taskItemInfoList.guideTaskList.Clear();
        this.taskItemInfoList.catchGhostTaskList.Clear();
        this.taskItemInfoList.threeTaskList.Clear();
        this.taskItemInfoList.treasureMapList.Clear();
        this.taskItemInfoList.weekTaskLinkList.Clear();
        this.taskItemInfoList.guildWantedList.Clear();
        this.taskItemInfoList.killmulTaskList.Clear();
        this.taskItemInfoList.artifactTaskList.Clear();
        this.taskItemInfoList.Dispose();
        this.acceptsTaskInfoDic.Clear();
        this._finishTaskIdList.Clear();
        // Zeroing this lets a later week_task_ring sync differ from the cached value, so
        // WeekTaskLinkRing does not return early.
        weekTaskLinkRing = 0;
    }

    /// <summary>
    /// Binds the scene and player events, the CommonDataManager treasure-map notifications and
    /// every server response this model handles; SelfDataInited adds the sync callbacks later, once
    /// the player data exists.
    /// </summary>
    private void RegisterEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfDataInited);
        EventManager.Regist(EventEnum.onSceneLoaded, OnChangeScene);
        CommonDataManager.Regist(CommonDataEnum.OnTreasureMapId, OnTreasureMapIdResponse);
        CommonDataManager.Regist(CommonDataEnum.OnSuperTreasureMapId, OnSuperTreasureMapIdResponse);

        MsgRouter.instance.AddMsgListener<MsgResponseAcceptTask>(ReponseAcceptTask);
        MsgRouter.instance.AddMsgListener<MsgResponseFinishTask>(ReponseFinishTask);
        MsgRouter.instance.AddMsgListener<MsgResponseGiveUpTask>(ResponseGiveupTask);
        MsgRouter.instance.AddMsgListener<MsgResponseCollectProp>(ResponseCollectTask);
        MsgRouter.instance.AddMsgListener<MsgResponseCollectTreasure>(OnMsgResponseCollectTreasure);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyTreasureMap>(OnMsgResponseBuyTreasureMap);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyTreasureMapTask>(OnMsgResponseBuyTreasureMapTask);
        MsgRouter.instance.AddMsgListener<MsgResponseHandInItem>(OnMsgResponseHandInItem);
        MsgRouter.instance.AddMsgListener<MsgResponseBuySuperTreasureMap>(OnMsgResponseBuySuperTreasureMap);
        MsgRouter.instance.AddMsgListener<MsgResponseGetDailyTask>(OnMsgResponseGetDailyTask);
        MsgRouter.instance.AddMsgListener<MsgResponseHandInPet>(OnMsgResponseHandInPet);
        MsgRouter.instance.AddMsgListener<MsgResponseGetWeekTask>(OnMsgResponseGetWeekTask);
        MsgRouter.instance.AddMsgListener<MsgResponseGetMayDayTask>(OnMsgResponseGetMayDayTask);
        MsgRouter.instance.AddMsgListener<MsgResponseCheckMayDayTask>(OnMsgResponseCheckMayDayTask);
        MsgRouter.instance.AddMsgListener<MsgResponseNewBieSelectPet>(OnMsgResponseNewBieSelectPet);

        MsgRouter.instance.AddMsgListener<MsgNoticeAcceptOfferTokenTask>(OnMsgNoticeAcceptOfferTokenTask);
    }

    /// <summary>
    /// Shows a week award panel that was deferred during battle, always for ring weekTaskLinkRing -
    /// 1.
    /// </summary>
    private void OnChangeScene(object data)
    {
        if (this._needShowWeekOneCircleAwardPanel)
        {
            var weekTaskconfig = ConfigManager.GetConfig<ConfigWeektaskconfig>(this.weekTaskLinkRing - 1);
            if (weekTaskconfig != null)
            {
                WndGetAwardList wnd = UIManager.Instance.GetWndIntance<WndGetAwardList>();
                string title = LanguageManager.GetWord(1000565);
                string content = LanguageManager.GetWord(506, this.weekTaskLinkRing - 1);
                wnd.Show(title, content, StringUtil.FormatStr22DList(weekTaskconfig.Award), () =>
                {
                });
                // The flag is cleared only when the config exists, so a missing config keeps the
                // panel pending and it is tried again on the next scene load.
                this._needShowWeekOneCircleAwardPanel = false;
            }
        }
    }

    /// <summary>
    /// Runs when the synced finished set changes and once during init. When no main grow-guide task
    /// is present, it looks for the next task in the career's link list that the player cannot
    /// reach yet and adds a placeholder entry to fill the gap.
    /// </summary>
    private void OnFinishSetUpdate()
    {
        EventManager.Send(EventEnum.OnTaskItemFinish);

        int levelMainTaskRing = 0;
        foreach (KeyValuePair<int, TaskItemInfo> item in taskItemInfoList.tasks)
        {
            if (item.Value.taskTemplate.TaskType == (int)TaskMainType.MainTask
                && item.Value.taskTemplate.SubTaskType == (int)TaskGuideTypeEnum.GrowGuideTask)
            {
                levelMainTaskRing++;
            }
        }

        // If the placeholder copies a main grow-guide type, it counts here on later calls, so no
        // second placeholder is added while it stays in tasks.
        if (levelMainTaskRing <= 0)
        {
            int modelId = RoleControl.MainRole.RoleBaseData.SyncData.model_id;
            ConfigCareerconfig careeConfig = ConfigManager.GetConfig<ConfigCareerconfig>(modelId);
            if (careeConfig != null)
            {
                ConfigTasklinkconfig taskLinkConfig = ConfigManager.GetConfig<ConfigTasklinkconfig>(careeConfig.TaskLinkId);
                if (taskLinkConfig != null)
                {
                    List<string> linkListStr = StringUtil.FormatStr2List(taskLinkConfig.LinkList);
                    int nextTaskConfigID = 0;
                    for (int i = 0; i < linkListStr.Count; ++i)
                    {
                        int taskID = Int32.Parse(linkListStr[i]);
                        ConfigTaskconfig taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskID);
                        List<List<string>> tempBeforeStrList = StringUtil.FormatStr22DList(taskConfig.PreCondition);

                        // The first precondition row must have at least three fields; its third
                        // field is taken as the required level, and rows with fewer fields are
                        // skipped.
                        if (tempBeforeStrList.Count > 0 && tempBeforeStrList[0].Count > 2)
                        {
                            int needLevel = int.Parse(tempBeforeStrList[0][2]);
                            if (!IsFinishTask(taskID))
                            {
                                // The loop stops at the first unfinished link task whose level is
                                // above the player's; for example, a level 28 player with
                                // unfinished tasks needing 25 and 30 stops at the one needing 30.
                                if (RoleControl.MainRole.RoleBaseData.SyncData.player.level < needLevel)
                                {
                                    nextTaskConfigID = taskID;
                                    break;
                                }
                            }
                        }
                    }

                    if (nextTaskConfigID != 0)
                    {
                        ConfigTaskconfig nextTaskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(nextTaskConfigID);

                        if (nextTaskConfig == null)
                        {
                            Log.LogError("nextTaskConfigID" + nextTaskConfigID);
                            return;
                        }

                        // A fresh config object is built so ShortDescript can be overwritten
                        // without touching the cached config of the real task.
                        ConfigTaskconfig taskConfigForView = new ConfigTaskconfig();

                        List<List<string>> tempBeforeStrList = StringUtil.FormatStr22DList(nextTaskConfig.PreCondition);
                        List<string> tempList = tempBeforeStrList[0];
                        int needLevel = int.Parse(tempList[2]);

                        taskConfigForView.ID = nextTaskConfig.ID;
                        taskConfigForView.Title = nextTaskConfig.Title;
                        taskConfigForView.SubTaskTitle = nextTaskConfig.SubTaskTitle;

                        //等级预告配task表ShortDes配置短描述代替
                        ConfigLimtask limtask = TaskUtil.GetLimTaskByLevel(needLevel);
                        string shortDesProgress = "";
                        if (limtask != null)
                        {
                            shortDesProgress = limtask.shortDes;
                        }
                        // The short description becomes language word 2007 filled with the level,
                        // plus the level-limit short text; that text is empty when no limit task
                        // matches.
                        taskConfigForView.ShortDescript = LanguageManager.GetWord(2007, needLevel) + shortDesProgress;

                        taskConfigForView.Content = nextTaskConfig.Content;
                        taskConfigForView.TaskType = nextTaskConfig.TaskType;
                        taskConfigForView.ShowTabType = nextTaskConfig.ShowTabType;
                        taskConfigForView.SubTaskType = nextTaskConfig.SubTaskType;

                        AcceptedTaskSync syncData = new AcceptedTaskSync();
                        TaskItemInfo taskNextConfigFinish = new TaskItemInfo(taskConfigForView);
                        taskNextConfigFinish.levelCanAccept = needLevel;
                        // Marking the placeholder Finish with levelCanAccept set lets views show
                        // it as a level preview rather than as a task the player can work on.
                        taskNextConfigFinish.TaskState = (int)TaskStateEnum.Finish;

                        this.taskItemInfoList.tasks.Add(nextTaskConfigID, taskNextConfigFinish);

                        EventManager.Send(EventEnum.OnTaskItemInfoAdd, taskNextConfigFinish.taskId);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Task id 4000 is the fixed slot for this entry; the remove event is sent even when no entry
    /// was present.
    /// </summary>
    public void OnRemoveShipData()
    {
        taskItemInfoList.tasks.Remove(4000);
        EventManager.Send(EventEnum.OnTaskItemInfoRemove, 4000);
    }

    /// <summary>
    /// Rebuilds the id 4000 entry from its config, with TaskType forced to 3, a countdown and a
    /// single all-finished flag string.
    /// </summary>
    public void OnAddShipData(int utc, bool isAllFinish)
    {
        // Removing first keeps the later Add from meeting an existing 4000 key.
        OnRemoveShipData();
        ConfigTaskconfig taskConfigForView = ConfigManager.GetConfig<ConfigTaskconfig>(4000);
        TaskItemInfo taskNextConfigFinish = new TaskItemInfo(new ConfigTaskconfig() { ID = taskConfigForView.ID, Title = taskConfigForView.Title, SubTaskTitle = taskConfigForView.SubTaskTitle, Content = taskConfigForView.Content, TaskType = 3, ShowTabType = taskConfigForView.ShowTabType, SubTaskType = taskConfigForView.SubTaskType, ShortDescript = taskConfigForView.ShortDescript, TargetCondition = taskConfigForView.TargetCondition });
        // Example: utc 1000 and ServerTime.seconds 940000 give (1000000 - 940000) * 0.001 = 60; a
        // past time goes negative and is clamped to 0 below.
        taskNextConfigFinish.utc = (int)((utc * 1000L - (long)ServerTime.seconds) * 0.001f);
        if (taskNextConfigFinish.utc < 0)
        {
            taskNextConfigFinish.utc = 0;
        }
        taskItemInfoList.tasks.Add(4000, taskNextConfigFinish);
        // Views read "1" when isAllFinish is true and "0" otherwise.
        taskNextConfigFinish.strParamList = new List<string> { isAllFinish ? "1" : "0" };

        EventManager.Send(EventEnum.OnTaskItemInfoAdd, 4000);
    }

    /// <summary>
    /// Order matters: _roleModel must be cached before InitTaskDic, because OnFinishSetUpdate and
    /// IsFinishTask read the synced data through it.
    /// </summary>
    private void SelfDataInited(object data)
    {
        ConfigConstconfig giveGuideTaskTimeDelta = ConfigManager.GetConfig<ConfigConstconfig>((int)ConstEnum.GIVE_GUIDE_TASK_TIME_DATA);
        if (giveGuideTaskTimeDelta != null)
        {
            GlobalDefine.GiveTaskGuideTimeDelta = (float)giveGuideTaskTimeDelta.ConstValue;
        }

        this._roleModel = ModelManager.Get<RoleModel>();

        ClearOnChangeRole();

        InitTaskDic();

        // The add, update and delete callbacks for tasks and treasure-map tasks are attached only
        // when the tasks map exists; the field callbacks below are always registered.
        if (this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks != null)
        {
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.AddOnAddCallBack(AddTask);
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.AddOnUpdateCallBack(UpdateTask);
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.AddOnDelCallBack(RemoveTask);

            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.AddOnAddCallBack(TreasureMapTaskRingUpdate);
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.AddOnUpdateCallBack(TreasureMapTaskRingUpdate);
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.AddOnDelCallBack(TreasureMapTaskRingUpdate);
        }
        this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("daily_task_ring", DailyTaskRing);
        this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("catchghost_ring", CatchHostRing);
        this._roleModel.SelfScenePlayer.syncselfset.sync_trialdata.RegisterFieldUpdateCallBack("mission_num", TrialMissionRingUpdate);
        this._roleModel.SelfScenePlayer.syncselfset.sync_trialdata.RegisterFieldUpdateCallBack("challengeid", TrialMissionRingUpdate);
        this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("week_task_ring", WeekTaskLinkRing);
        this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("week_task_flag", WeekTaskLinkFlag);
        this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("guild_reward_ring", GuildWantedRing);
        // The finished set is reached through RoleControl.MainRole instead of _roleModel, and each
        // change of the finishs field reruns OnFinishSetUpdate.
        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.task_sync_data.finish_tasks.RegisterFieldUpdateCallBack("finishs", OnFinishSetUpdate);

        // Asks for the May Day state once per self-player creation; OnMsgResponseCheckMayDayTask
        // fills mayDayTaskInfo from the reply.
        NetManager.SendMsg(new MsgRequestCheckMayDayTask());
    }

    /// <summary>
    /// Shared by the add, update and delete callbacks; each one recomputes the ring from the
    /// current count, so 4 remaining tasks give ring 6.
    /// </summary>
    void TreasureMapTaskRingUpdate(object key, object value)
    {
        this.treasureMapRing = 10 - this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.count;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.TreasureMap);
    }

    void CatchHostRing()
    {
        this.catchGhostRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.catchghost_ring;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.PolishingBeast);
    }

    void GuildWantedRing()
    {
        this.guildWantedRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.guild_reward_ring;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.GuildMission);
    }

    void TrialMissionRingUpdate()
    {
        this.trialMissionRing = this._roleModel.SelfScenePlayer.syncselfset.sync_trialdata.mission_num;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.TrialMission);
    }

    void DailyTaskRing()
    {
        this.dailyTaskRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.daily_task_ring;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.DailyTask);
    }

    /// <summary>
    /// The equality check returns early when the synced value matches the cached one, so a repeated
    /// sync cannot reopen the award panel.
    /// </summary>
    void WeekTaskLinkRing()
    {
        if (this.weekTaskLinkRing == this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_ring)
        {
            return;
        }
        this.weekTaskLinkRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_ring;
        EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.WeekTaskLink);

        int weekRing = 0;
        // Example: with the flag at 0 and the ring moving to 5, the panel shows ring 4; with the
        // flag at 2 it shows ring 5.
        if (this.weekTaskLinkFlag == 2)   //全做完，显示刚做的一环
        {
            weekRing = this.weekTaskLinkRing;
        }
        else                            //没全做完，显示上一环
        {
            weekRing = this.weekTaskLinkRing - 1;
        }
        this.OpenWeekTaskAwardPanel(weekRing);
    }

    /// <summary>
    /// Nothing is shown when the ring has no config or an empty Award string; in a battle scene
    /// only the deferred flag is set.
    /// </summary>
    void OpenWeekTaskAwardPanel(int weekRing)
    {
        var weekTaskconfig = ConfigManager.GetConfig<ConfigWeektaskconfig>(weekRing);
        if (weekTaskconfig != null && !string.IsNullOrEmpty(weekTaskconfig.Award))
        {
            if (SceneControl.IsInBattleScene)
            {
                this._needShowWeekOneCircleAwardPanel = true;
                return;
            }

            WndGetAwardList wnd = UIManager.Instance.GetWndIntance<WndGetAwardList>();
            string title = LanguageManager.GetWord(1000565);
            string content = LanguageManager.GetWord(506, weekRing);
            wnd.Show(title, content, StringUtil.FormatStr22DList(weekTaskconfig.Award), () =>
            {
                this._needShowWeekOneCircleAwardPanel = false;
            });
        }
    }

    /// <summary>
    /// Only a change to flag 2 opens a panel, and then for the current ring, the one just
    /// completed.
    /// </summary>
    void WeekTaskLinkFlag()
    {
        if (this.weekTaskLinkFlag == this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_flag)
        {
            return;
        }
        this.weekTaskLinkFlag = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_flag;

        if (this.weekTaskLinkFlag == 2)   //全做完，显示刚做的一环
        {
            this.OpenWeekTaskAwardPanel(this.weekTaskLinkRing);
            EventManager.Send(EventEnum.OnTaskRingUpdate, TaskTabTypeEnum.WeekTaskLink);
        }
    }

    /// <summary>
    /// When the synced map is null, only the counters and the can-accept list are set up; both
    /// paths end in WhenNotTaskDataInitOtherData, so OnTaskModelInited is always sent.
    /// </summary>
    private void InitTaskDic()
    {
        if (this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks == null)
        {
            WhenNotTaskDataInitOtherData();
            return;
        }

        Dictionary<object, object>.Enumerator taskEnum =
            this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.GetMapIEnumerator();
        AcceptedTaskSync info;
        while (taskEnum.MoveNext())
        {
            info = taskEnum.Current.Value as AcceptedTaskSync;
            if (info.task_id != 0  && info.task_id != 89) // TASK_ID 89 是专门用来给客户的心跳数据保存用
            {
                // Ids already mirrored are skipped, so a repeated init cannot add a second entry
                // for the same task.
                if (!this.acceptsTaskInfoDic.ContainsKey(info.task_id))
                {
                    this.acceptsTaskInfoDic.Add(info.task_id, info);

                    // This path passes true to AddTask, while tasks added live through
                    // AddAcceptTask use the default call.
                    this.taskItemInfoList.AddTask(info, true);

                    RemoveFromCanAccept(info.task_id);
                }
            }
        }

        WhenNotTaskDataInitOtherData();
    }

    /// <summary>
    /// Rings are copied directly, without ring events. Because weekTaskLinkRing and
    /// weekTaskLinkFlag then match the synced values, the week field callbacks return early and no
    /// award panel opens at login.
    /// </summary>
    private void WhenNotTaskDataInitOtherData()
    {
        OnFinishSetUpdate();

        this.dailyTaskRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.daily_task_ring;
        this.treasureMapRing = 10 - this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.count;
        this.catchGhostRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.catchghost_ring;
        this.guildWantedRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.guild_reward_ring;
        this.weekTaskLinkRing = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_ring;
        this.weekTaskLinkFlag = this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.week_task_flag;

        AddCanAcceptTask();

        EventManager.Send(EventEnum.OnTaskModelInited);
    }

    /// <summary>
    /// Task 4101 is offered only when daily tasks are allowed and GetRandomDailyTask returns a
    /// config; task 80001 is offered when the week link can be accepted.
    /// </summary>
    public void AddCanAcceptTask()
    {
        if (TaskUtil.IsCanAcceptDailyTask)
        {
            ConfigTaskconfig randomTask = TaskUtil.GetRandomDailyTask();

            if (randomTask != null)
            {
                this.taskItemInfoList.AddCanAcceptTask(4101);
            }
        }

        if (TaskUtil.isCanAcceptWeekTaskLink)
        {
            this.taskItemInfoList.AddCanAcceptTask(80001);
        }
    }

    void AddTask(object key, object value)
    {
        AcceptedTaskSync taskInfo = value as AcceptedTaskSync;
        AddAcceptTask(taskInfo);
    }

    /// <summary>
    /// An update for an id not in tasks is applied only to grow-guide tasks kept in guideTaskList;
    /// other unknown ids are dropped.
    /// </summary>
    void UpdateTask(object key, object value)
    {
        AcceptedTaskSync acptTask = value as AcceptedTaskSync;

        if (this.taskItemInfoList.tasks.ContainsKey(acptTask.task_id))
        {
            this.taskItemInfoList.tasks[acptTask.task_id].acceptTaskInfo = acptTask;
        }
        else if (TaskConst.IsGrowGuideTask(acptTask.task_id))
        {
            var taskItemInfo = this.taskItemInfoList.guideTaskList.Find(info => info.taskId == acptTask.task_id);
            if (taskItemInfo != null)
                taskItemInfo.acceptTaskInfo = acptTask;
        }
    }

    /// <summary>
    /// After the model is updated, the auto-task action is told its task is over, and the selection
    /// is cleared if it pointed at the removed task.
    /// </summary>
    void RemoveTask(object key, object value)
    {
        AcceptedTaskSync taskInfo = value as AcceptedTaskSync;
        RemoveAcceptTask(taskInfo);
        ViewManager.Get<WndTask>().autoTaskAction.SetTaskOver();

        if (curSelectedTaskInfo != null && curSelectedTaskInfo.taskId == taskInfo.task_id)
        {
            curSelectedTaskInfo = null;
        }
        if (TaskConst.IsValentDayTask(taskInfo.task_id))
        {
            // The Valentine prompt appears only once the look-for-people time is used up and the
            // finished flag is set; the flag is reset first, so the prompt shows once per finish.
            if (ModelManager.Get<ValentineDayModel>().GetLookforPeopleLeftTime() <= 0)
            {
                if (ModelManager.Get<ValentineDayModel>().isFinishLookforPeople)
                {
                    ModelManager.Get<ValentineDayModel>().isFinishLookforPeople = false;
                    string str = LanguageManager.GetWord(1002101);
                    UIManager.Instance.GetWndIntance<WndCommonConfirm>().SetInfo("", str, delegate ()
                    {
                        ModelManager.Get<ValentineDayModel>().OnMsgRequestRecieveActivityTask();
                    }, delegate ()
                    {
                    }, 0, 0, ConfirmTickType.Cancel);
                }
            }
        }
    }

    /// <summary>
    /// Id 89 never becomes a task entry. A known id replaces both its mirror record and its display
    /// entry; the old entry is removed before AddTask runs.
    /// </summary>
    private void AddAcceptTask(AcceptedTaskSync taskInfo)
    {
        if (taskInfo.task_id == 89)
        {
            return;
        }

        if (!this.acceptsTaskInfoDic.ContainsKey(taskInfo.task_id))
        {
            this.acceptsTaskInfoDic.Add(taskInfo.task_id, taskInfo);
            this.taskItemInfoList.AddTask(taskInfo);

            RemoveFromCanAccept(taskInfo.task_id);
        }
        else
        {
            this.acceptsTaskInfoDic[taskInfo.task_id] = taskInfo;
            this.taskItemInfoList.tasks.Remove(taskInfo.task_id);
            this.taskItemInfoList.AddTask(taskInfo);

            RemoveFromCanAccept(taskInfo.task_id);
        }
    }

    /// <summary>
    /// An accepted task leaves the can-accept list of its type.
    /// </summary>
    private void RemoveFromCanAccept(int taskId)
    {
        ConfigTaskconfig canAcceptCfg = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (canAcceptCfg != null && this.taskItemInfoList.CanAcceptTaskList.ContainsKey(canAcceptCfg.TaskType))
        {
            this.taskItemInfoList.CanAcceptTaskList[canAcceptCfg.TaskType].RemoveAll(item => item.taskId == taskId);
        }
    }

    /// <summary>
    /// IsFinish is set before RemoveTask, so anything that reacts during removal sees the entry as
    /// finished. An id unknown to tasks still raises the remove event so views can drop it.
    /// </summary>
    private void RemoveAcceptTask(AcceptedTaskSync taskInfo)
    {
        curFinishTaskID = taskInfo.task_id;
        if (this.acceptsTaskInfoDic.ContainsKey(taskInfo.task_id))
        {
            this.acceptsTaskInfoDic.Remove(taskInfo.task_id);
        }

        if (this.taskItemInfoList.tasks.ContainsKey(taskInfo.task_id))
        {
            TaskItemInfo tItemInfo = this.taskItemInfoList.tasks[taskInfo.task_id];

            tItemInfo.IsFinish = true;
            this.taskItemInfoList.RemoveTask(taskInfo.task_id);
        }
        else
        {
            EventManager.Send(EventEnum.OnTaskItemInfoRemove, taskInfo.task_id);
        }
    }

    /// <summary>
    /// Finished tasks are stored as bits: each task's config uid picks a 32-bit word (uid / 32) and
    /// a bit inside it. An id with no config, or a word missing from the set, counts as not
    /// finished.
    /// </summary>
    public bool IsFinishTask(int taskId)
    {
        finishSet.Clear();
        if (this._roleModel.SelfScenePlayer.syncselfset != null && this._roleModel.SelfScenePlayer.syncselfset.task_sync_data != null && this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.finish_tasks != null && this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.finish_tasks.finishs != null)
        {
            Dictionary<object, object>.Enumerator finishEnum =
                this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.finish_tasks.finishs.GetMapIEnumerator();
            while (finishEnum.MoveNext())
            {
                finishSet.Add((int)finishEnum.Current.Key, (int)finishEnum.Current.Value);
            }
        }

        int uid = 0;
        ConfigTaskconfig taskConfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (taskConfig != null)
        {
            uid = taskConfig.uid;

            int h_pos = uid / 32;
            int l_pos = uid % 32;
            if (!finishSet.ContainsKey(h_pos))
            {
                return false;
            }
            l_pos = l_pos - 1;
            // Example: uid 70 gives word 2 and position 6, so the mask is 1 << 5 = 32. For uid 64
            // the position is 0, and because C# masks an int shift count to its low five bits, 1
            // << -1 tests bit 31.
            l_pos = 1 << l_pos;

            if ((finishSet[h_pos] & l_pos) == l_pos)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        return false;
    }

    public void RequestAcceptsTask(int taskId)
    {
        MsgRequestAcceptTask msg = new MsgRequestAcceptTask();
        msg.task_id = taskId;
        // Kept so that ReponseAcceptTask knows which task the reply belongs to.
        curAccpetTaskId = taskId;
        NetManager.SendMsg(msg);
    }

    private void ReponseAcceptTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseAcceptTask responseMsg = kmsg as MsgResponseAcceptTask;
        int result = responseMsg.result;

        // Opens WndTransaction for the task stored by the last accept request, reading no field of
        // the response beyond result.
        if (TaskConst.IsGuildDailyXunWuTask(curAccpetTaskId))
        {
            UIManager.Instance.ShowWnd<WndTransaction>();
        }
    }

    public void RequestGiveupTask(int taskid)
    {
        MsgRequestGiveUpTask msg = new MsgRequestGiveUpTask();
        msg.task_id = taskid;
        NetManager.SendMsg(msg);
    }

    private void ResponseGiveupTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGiveUpTask msg = kmsg as MsgResponseGiveUpTask;
        // A successful give-up (result 1) puts the task back into the can-accept list.
        if (msg.result == 1)
        {
            this.taskItemInfoList.AddCanAcceptTask(msg.task_id);
        }
    }

    public void RequestFinishTask(int taskId, int finishType = 0)
    {
        MsgRequestFinishTask msg = new MsgRequestFinishTask();

        msg.task_id = taskId;
        msg.finish_type = finishType;

        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Item counts are refreshed first, then the finish window is shown or cached for battle, the
    /// artifact entry moves to Transfer, OnTaskSubmitFinish is sent, and finally type-specific
    /// follow-ups run.
    /// </summary>
    private void ReponseFinishTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseFinishTask responseMsg = kmsg as MsgResponseFinishTask;

        int finishID = responseMsg.task_id;

        SetNum(finishID);

        if (SceneControl.IsInBattleScene)
        {
            this.cacheFinishTaskResposeInfo = responseMsg;
        }
        else
        {
            // Artifact tasks never get the finish window outside battle.
            if (!TaskConst.IsArtifactTask(finishID))
            {
                ViewManager.Get<WndTask>().ShowFinishTask(responseMsg);
            }

        }

        TaskItemInfo artifactTaskItemInfo = ModelManager.Get<ArtifactModel>().GetArtifactTaskDynamicDataByTaskId(finishID);
        if (artifactTaskItemInfo != null)
        {
            artifactTaskItemInfo.TaskState = (int)TaskStateEnum.Transfer;
        }

        EventManager.Send(EventEnum.OnTaskSubmitFinish, finishID);

        if (TaskConst.IsTreasureMapTask(finishID))
        {
            if (this._roleModel.SelfScenePlayer.syncselfset.task_sync_data.treasuremaptasks.count <= 0)
            {
                this.showNpcDialog = true;
            }
        }
        else if (TaskConst.IsThreeRewardTask(finishID))
        {
            ModelManager.Get<ThreeRewardModel>().CompleteTaskForLead();
        }
        else if (TaskConst.IsValentDayTask(finishID))
        {
            ModelManager.Get<ValentineDayModel>().isFinishLookforPeople = true;
        }
        else if (TaskConst.IsGuildDailyTask(finishID))
        {
            int dailyTotal = ConfigManager.GetConfig<ConfigDailyactivites>((int)DailyEventType.GuildDailyTask).MaxCount;
            int left = dailyTotal - ModelManager.Get<DailyActivitesModel>().GetActivityCnt(ActivityCntId.GuildDailyTask);
            // Example: MaxCount 10 with 8 done leaves 2, so WndGuildTask opens again; with 9 done,
            // 1 is left and it does not.
            if (left > 1)
            {
                UIManager.Instance.ShowWnd<WndGuildTask>();
            }
        }
    }

    /// <summary>
    /// For collect-item tasks, the second field of the first target row is a big-type id, and every
    /// item of that big type has its needed count updated for this task id. The row must have more
    /// than two fields, even though only the second is read.
    /// </summary>
    private void SetNum(int taskId)
    {
        ConfigTaskconfig taskconfig = ConfigManager.GetConfig<ConfigTaskconfig>(taskId);
        if (taskconfig != null)
        {
            if (taskconfig.TaskCategory == (int)TaskCategoryEnum.CollectItem)
            {
                List<List<string>> extraListStr = StringUtil.FormatStr22DList(taskconfig.TargetCondition);

                if (extraListStr.Count > 0 && extraListStr[0].Count > 2)
                {
                    int type = int.Parse(extraListStr[0][1]);
                    ConfigBigtypeitem bigItem = ConfigManager.GetConfig<ConfigBigtypeitem>(type);
                    if (bigItem != null)
                    {
                        for (int i = 0; i < bigItem.ItemList.Count; ++i)
                        {
                            NeedItemInfo itemInfo = StoreModel.GetNeedItemInfo(bigItem.ItemList[i]);
                            itemInfo.UpdateNum(taskconfig.ID, 0, true);
                        }
                    }
                }
            }
        }
    }

    public void OnMsgRequestGetDailyTask()
    {
        MsgRequestGetDailyTask notifyMsg = new MsgRequestGetDailyTask();

        NetManager.SendMsg(notifyMsg);

    }
    private void OnMsgResponseGetDailyTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGetDailyTask responseMsg = kmsg as MsgResponseGetDailyTask;
        int result = responseMsg.result;
        int taskid = responseMsg.task_id;

        if (result == 1)
        {
            // Success raises OnGetNewAutoTask with type 210; any other result shows tip 1002102.
            EventManager.Send(EventEnum.OnGetNewAutoTask, 210);
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002102));
        }
    }

    /// <summary>
    /// 虚拟物品提交任务请求处理
    /// </summary>
    public void RequestCollectTask(int virtureItemId, int count)
    {
        MsgRequestCollectProp msg = new MsgRequestCollectProp();
        msg.virtual_prop_id = virtureItemId;
        msg.prop_num = count;
        NetManager.SendMsg(msg);
    }

    private void ResponseCollectTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseCollectProp responseMsg = kmsg as MsgResponseCollectProp;
        int result = responseMsg.result;
    }

    /// <summary>
    /// The type argument travels as the message's reason; the response handler acts only on reason
    /// 1.
    /// </summary>
    public void OnMsgRequestCollectTreasure(int treasureId, int type, int bagType = 0, int bagIndex = 0, int taskId = 0)
    {
        MsgRequestCollectTreasure msg = new MsgRequestCollectTreasure();
        msg.treasure_id = treasureId;
        msg.reason = type;
        msg.bag_type = bagType;
        msg.bag_index = bagIndex;
        msg.task_id = taskId;

        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseCollectTreasure(Msg kmsg, BaseConnector connector)
    {
        MsgResponseCollectTreasure msg = kmsg as MsgResponseCollectTreasure;
        int result = msg.result;
        int type = msg.reason;

        // Result 0 shows a failure tip and leaves _needNextTreasure untouched.
        if (result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002103));
            return;
        }

        if (type == 1)
        {
            List<SDropItemInfo> dropInfoList = new List<SDropItemInfo>();
            dropInfoList = msg.dropItems;
            UseTreasureMapRespose(dropInfoList);
        }
    }

    public void OnMsgRequestBuyTreasureMap(int num)
    {
        MsgRequestBuyTreasureMap msg = new MsgRequestBuyTreasureMap();
        msg.num = num;

        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseBuyTreasureMap(Msg kmsg, BaseConnector connector)
    {
        MsgResponseBuyTreasureMap msg = kmsg as MsgResponseBuyTreasureMap;

        int result = msg.result;
    }

    /// <summary>
    /// The accept request for task 2626 is sent before the buy request, so the server receives them
    /// in that order.
    /// </summary>
    public void OnMsgRequestBuyTreasureMapTask(int num)
    {
        RequestAcceptsTask(2626);

        MsgRequestBuyTreasureMapTask msg = new MsgRequestBuyTreasureMapTask();
        msg.num = num;

        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseBuyTreasureMapTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseBuyTreasureMapTask msg = kmsg as MsgResponseBuyTreasureMapTask;
        int result = msg.result;

        if (result == 1)
        {
            // Success raises OnGetNewAutoTask with type 331.
            EventManager.Send(EventEnum.OnGetNewAutoTask, 331);
        }
    }

    public void OnMsgRequestHandInItemByBigType(List<SBigTypeInfo> bigItemInfoList)
    {
        MsgRequestHandInItemByBigType msg = new MsgRequestHandInItemByBigType();
        msg.big_type_list = bigItemInfoList;

        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// On failure it shows the same tip, 1002104, as OnMsgResponseHandInItem.
    /// </summary>
    private void OnMsgResponseHandInItemByBigType(Msg kmsg)
    {
        MsgResponseHandInItemByBigType msg = kmsg as MsgResponseHandInItemByBigType;
        int result = msg.result;

        if (result == 1)
        {

        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002104));
        }
    }

    public void OnMsgRequestHandInItem(List<SBigTypeItemInfo> itemInfoList)
    {
        MsgRequestHandInItem msg = new MsgRequestHandInItem();
        msg.big_type_items_list = itemInfoList;
        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseHandInItem(Msg kmsg, BaseConnector connector)
    {
        MsgResponseHandInItem msg = kmsg as MsgResponseHandInItem;
        int result = msg.result;

        if (result == 1)
        {

        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002104));
        }
    }

    public void OnMsgRequestHandInPet(int petID, int count)
    {
        MsgRequestHandInPet msg = new MsgRequestHandInPet();
        msg.hand_in_pet_id = petID;
        msg.hand_in_num = count;

        NetManager.SendMsg(msg);
    }

    public void OnMsgResponseHandInPet(Msg kmsg, BaseConnector connector)
    {
        MsgResponseHandInPet msg = kmsg as MsgResponseHandInPet;
        int result = msg.result;

        if (result == 1)
        {

        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002105));
        }
    }

    public void OnMsgRequestBuySuperTreasureMap(int count)
    {
        MsgRequestBuySuperTreasureMap msg = new MsgRequestBuySuperTreasureMap();
        msg.num = count;

        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseBuySuperTreasureMap(Msg kmsg, BaseConnector connector)
    {
        MsgResponseBuySuperTreasureMap msg = kmsg as MsgResponseBuySuperTreasureMap;
        int result = msg.result;

        if (result == 1)
        {
            // Success shows two tips in a row.
            QuickTips.ShowMsg(LanguageManager.GetWord(1002106));
            QuickTips.ShowMsg(LanguageManager.GetWord(1002107));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001123));
        }
    }

    public void OnMsgRequestGetWeekTask()
    {
        MsgRequestGetWeekTask notifyMsg = new MsgRequestGetWeekTask();
        NetManager.SendMsg(notifyMsg);
    }

    private void OnMsgResponseGetWeekTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGetWeekTask responseMsg = kmsg as MsgResponseGetWeekTask;
        int result = responseMsg.result;
        int task_id = responseMsg.task_id;

        if (result == 1)
        {
            // Records 215 as the current operation type on the task list after a successful
            // week-task fetch.
            this.taskItemInfoList.curOperationTaskType = 215;

            QuickTips.ShowMsg(LanguageManager.GetWord(1002108));
        }
        else
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002109));
        }
    }

    private void OnMsgResponseGetMayDayTask(Msg kmsg, BaseConnector connector)
    {
        MsgResponseGetMayDayTask msg = kmsg as MsgResponseGetMayDayTask;
        int task_id = msg.task_id;
    }

    /// <summary>
    /// The list is cleared before filling, so a reply with no entries leaves it empty before
    /// OnTaskAttMonsterUpdate is sent.
    /// </summary>
    private void OnMsgResponseCheckMayDayTask(Msg kmsg, BaseConnector connector)
    {
        this.mayDayTaskInfo.Clear();

        MsgResponseCheckMayDayTask msg = kmsg as MsgResponseCheckMayDayTask;
        List<MayDayTaskInfo> taskinfo = msg.info;
        foreach (var item in taskinfo)
        {
            this.mayDayTaskInfo.Add(item.dungeonid);
        }
        EventManager.Send(EventEnum.OnTaskAttMonsterUpdate);
    }

    private void OnMsgNoticeAcceptOfferTokenTask(Msg kmsg, BaseConnector connector)
    {
        MsgNoticeAcceptOfferTokenTask msg = kmsg as MsgNoticeAcceptOfferTokenTask;
        int task_id = msg.task_id;
        // Records 332 as the current operation type when the server reports an accepted
        // offer-token task.
        this.taskItemInfoList.curOperationTaskType = 332;
    }

    public void RequestBreakOffDailyTask()
    {
        MsgRequestBreakOffDailyTask notifyMsg = new MsgRequestBreakOffDailyTask();
        NetManager.SendMsg(notifyMsg);
    }
    public void ReqRecodeStory(int storyUID)
    {
        MsgRequestUpdateStoryProgress notifyMsg = new MsgRequestUpdateStoryProgress();
        notifyMsg.story_uid = storyUID;
        NetManager.SendMsg(notifyMsg);
    }

    public void OnMsgRequestNewBieSelectPet(int petItemId)
    {
        MsgRequestNewBieSelectPet msg = new MsgRequestNewBieSelectPet();
        msg.pet_item_id = petItemId;

        NetManager.SendMsg(msg);
    }

    private void OnMsgResponseNewBieSelectPet(Msg kmsg, BaseConnector connector)
    {
        MsgResponseNewBieSelectPet msg = kmsg as MsgResponseNewBieSelectPet;
        int result = msg.result;
    }

    /// <summary>
    /// Sends the May Day get request; its reply handler reads only task_id.
    /// </summary>
    public void RequestGetKillMulMonster()
    {
        NetManager.SendMsg(new MsgRequestGetMayDayTask());
    }

    /// <summary>
    /// Reads through the model registered in ModelManager rather than this instance; true only
    /// while a current kill-mul task exists and is not finished.
    /// </summary>
    public bool IsKillMulIng()
    {
        TaskItemInfo killTask = ModelManager.Get<TaskModel>().taskItemInfoList.CurKillMulTask;
        if (killTask != null && !killTask.IsFinish)
        {
            return true;
        }
        return false;
    }

    public void MsgRequestTaskTransfer(int taskId)
    {
        MsgRequestTaskTransfer msg = new MsgRequestTaskTransfer();
        msg.task_id = taskId;

        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Hides the progress window. An empty drop list shows a tip and raises no follow-up flag;
    /// otherwise one drop is chosen and _needNextTreasure is set.
    /// </summary>
    void UseTreasureMapRespose(List<SDropItemInfo> dropInfoList)
    {
        UIManager.Instance.HideWnd<WndPrograss>();

        if (dropInfoList.Count == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002110));
            return;
        }

        if (dropInfoList.Count > 0)
        {
            SDropItemInfo info = dropInfoList[0];
            if (dropInfoList.Count > 1)
            {
                // With several drops, the last entry whose item_id is at least 1000 wins; ids [4,
                // 1200, 3] pick 1200.
                for (int i = 0; i < dropInfoList.Count; i++)
                {
                    if (dropInfoList[i].item_id >= 1000)
                    {
                        info = dropInfoList[i];
                    }
                }

                // If no entry reaches 1000 and the first has item_id 4, the second is used
                // instead; ids [4, 5] pick 5.
                if (info.item_id == 4)
                {
                    info = dropInfoList[1];
                }
            }
            this._dropItemInfo = info;
            this._needNextTreasure = true;
        }
    }

    /// <summary>
    /// Ignored while a super treasure map is in use, or when no drop is pending. In task mode it
    /// goes on only while task 2625 is present and unfinished; past those checks it always sends
    /// OnEndTreasureMap and lowers the flag.
    /// </summary>
    private void OnTreasureMapIdResponse(object data)
    {
        if (GotoDoSomethingUtil.useTreasureCategory == CurUseTreasureCategory.SuperTreasure)
        {
            return;
        }

        if (!this._needNextTreasure)
        {
            return;
        }

        if (GotoDoSomethingUtil.useTreasureType == UseTreasureType.Task)
        {
            if (this.taskItemInfoList.tasks.ContainsKey(2625))
            {
                TaskItemInfo nextTaskInfo = this.taskItemInfoList.tasks[2625];
                if (nextTaskInfo != null && !nextTaskInfo.IsFinish)
                {
                    NextUseTreasureMap();
                }
            }
        }
        else
        {
            NextUseTreasureMap();
        }

        EventManager.Send(EventEnum.OnEndTreasureMap);
        this._needNextTreasure = false;
    }

    /// <summary>
    /// Ignored while a normal treasure map is in use; otherwise OnEndTreasureMap is sent and the
    /// flag is lowered even when no drop was pending.
    /// </summary>
    private void OnSuperTreasureMapIdResponse(object data)
    {
        if (GotoDoSomethingUtil.useTreasureCategory == CurUseTreasureCategory.NormalTreasure)
        {
            return;
        }
        if (this._needNextTreasure)
        {
            NextUseTreasureMap();
        }
        EventManager.Send(EventEnum.OnEndTreasureMap);
        this._needNextTreasure = false;
    }

    private void NextUseTreasureMap()
    {
    }
}
