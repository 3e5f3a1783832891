/*
 * Runs the client side of the guild wanted task: it reacts to team updates, reconnects and three
 * server responses, and either resumes the current wanted task or asks the server to accept a new
 * one. A team update acts only for the captain, outside battle scenes, with target id 34 and at
 * least two present non-partner members. A reconnect sets a flag that the next player-created
 * event consumes to resume the task. A finish response that arrives during a battle scene is
 * cached, then handled after the next scene load.
 */
using Pathfinding;
using game_common.net_msg;
using ProtoBuf.Net;

public class GuildWantedModel : ModelBase
{
    public const int GUILD_WANTED_NPC_ID = 1003; //悬赏任务NPCid
    /// <summary>
    /// Set by OnReConnection and cleared by SelfDataInited, so only the first player-created event
    /// after a reconnect tries to resume the task.
    /// </summary>
    bool isReconnet = false;
    /// <summary>
    /// True only while a finish result waits for the battle scene to end; OnSceneChange reads it
    /// and clears it.
    /// </summary>
    bool isCacheGWantedFinish = false;
    /// <summary>
    /// -1 means no finish result is pending; ShowGWantedFinishTips resets it to -1 after handling.
    /// </summary>
    int cacheGWantedFinishResult = -1;
    public override void Init()
    {
        RegisterEvent();
    }
    void RegisterEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfDataInited);
        EventManager.Regist(EventEnum.OnReConnection, OnReConnection);
        EventManager.Regist(EventEnum.OnSelfTeamMemberUpdate, OnSelfTeamInfoUpdate);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseGuildRewardEnter>(MsgResponseGuildRewardEnter);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseGuildRewardFinish>(MsgResponseGuildRewardFinish);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseGuildRewardAccept>(MsgResponseGuildRewardAccept);
    }

    void OnSelfTeamInfoUpdate(object obj)
    {
        // The event payload must be a boolean, or the cast throws; false means the queue info did
        // not change, so nothing is done.
        bool queueInfoChanged = (bool)obj;
        if (!queueInfoChanged)
            return;
        if (SceneControl.IsInBattleScene)
            return;
        TeamModel teamModel = ModelManager.Get<TeamModel>();

        if (!teamModel.IsCaptain)
            return;
        TaskModel taskModel = ModelManager.Get<TaskModel>();
        // Passes in two cases: this player was already captain and the previous target info had
        // team matching on, or this player has just become captain; both cases also need target id
        // 34.
        if (!(teamModel.lastIsCaptain && teamModel.teamTargetInfo.lastIsTeamMatch && teamModel.teamTargetInfo.targetId == 34)
            && !(!teamModel.lastIsCaptain && teamModel.teamTargetInfo.targetId == 34))
            return;
        // Counts present non-partner members: for example, 3 members with 1 away gives 2 and
        // passes, while 2 members with 1 away gives 1 and returns.
        if (teamModel.GetTeamCountWithoutPartner() - teamModel.GetLeaveFromTeamNum() < 2)
            return;
        if (taskModel.taskItemInfoList.CurGuildWantedTask != null)
        {
            CheckToDoGuildWantedTask();
            taskModel.taskItemInfoList.AutoNextTask(1f);
        }
        else
        {
            if (teamModel.teamTargetInfo.targetId == 34)
                MsgRequestGuildRewardAccept();
        }
    }

    void SelfDataInited(object data)
    {
        if (isReconnet)
        {
            isReconnet = false;

            TaskModel taskModel = ModelManager.Get<TaskModel>();
            // Resumes only if the last task operation was on a wanted task, so a reconnect during
            // other task types does not redirect auto-tasking.
            if (taskModel.taskItemInfoList.CurGuildWantedTask != null && taskModel.taskItemInfoList.lastOperationTaskType == (int)TaskType.TASK_TYPE_GUILD_WANTED_TASK)
            {
                CheckToDoGuildWantedTask();
                if (!SceneControl.IsInBattleScene)
                {
                    TeamModel teamModel = ModelManager.Get<TeamModel>();
                    // Non-captains still get the OnGetNewAutoTask broadcast above, but they do not
                    // start AutoNextTask.
                    if (!teamModel.IsCaptain)
                        return;
                    taskModel.taskItemInfoList.AutoNextTask(1f);
                }
            }
        }
    }
    void OnReConnection(object data)
    {
        isReconnet = true;
    }

    public void MsgRequestGuildRewardAccept()
    {
        MsgRequestGuildRewardAccept rs = new MsgRequestGuildRewardAccept();
        NetManager.SendMsg(rs);
    }
    public void MsgRequestGuildRewardEnter()
    {
        MsgRequestGuildRewardEnter request = new MsgRequestGuildRewardEnter();
        NetManager.SendMsg(request);
    }
    void MsgResponseGuildRewardEnter(Msg msg, BaseConnector connector)
    {
    }
    void MsgResponseGuildRewardFinish(Msg msg, BaseConnector connector)
    {
        MsgResponseGuildRewardFinish result = (MsgResponseGuildRewardFinish)msg;
        // Stored before branching so that ShowGWantedFinishTips can read it now or after the scene
        // load.
        cacheGWantedFinishResult = result.result;

        if (SceneControl.IsInBattleScene)
        {
            isCacheGWantedFinish = true;
            // OnSceneChange unregisters itself on its first call, so the cached result is handled
            // once per battle exit.
            EventManager.Regist(EventEnum.onSceneLoaded, OnSceneChange);
        }
        else
        {
            isCacheGWantedFinish = false;
            ShowGWantedFinishTips();
        }
    }

    void OnSceneChange(object obj)
    {
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneChange);
        if (isCacheGWantedFinish)
        {
            isCacheGWantedFinish = false;
            ShowGWantedFinishTips();
        }
    }

    void ShowGWantedFinishTips()
    {
        // Nothing is pending, as after a second scene load with no new result.
        if (cacheGWantedFinishResult == -1)
            return;

        if (!ModelManager.Get<TeamModel>().IsCaptain)
        {
            cacheGWantedFinishResult = -1;
            return;
        }

        // The pending result is cleared on both paths, so a later call does nothing until a new
        // finish response arrives.
        cacheGWantedFinishResult = -1;
    }

    void MsgResponseGuildRewardAccept(Msg msg, BaseConnector connector)
    {
        CheckToDoGuildWantedTask();
    }

    public void CheckToDoGuildWantedTask()
    {
        // Broadcasts the wanted task type so that auto-task listeners pick it up; accept
        // responses, reconnects and team updates all end here.
        EventManager.Send(EventEnum.OnGetNewAutoTask, (int)TaskType.TASK_TYPE_GUILD_WANTED_TASK);
    }
}
