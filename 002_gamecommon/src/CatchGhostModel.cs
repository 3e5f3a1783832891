/*
 * Client-side state and messaging for the catch-ghost activity: it sends accept, enter and employ
 * requests, reacts to server responses, and decides when a team captain should automatically
 * continue the task. Init registers every listener up front. The player-created, reconnection and
 * team-full events drive the auto-continue paths. A finish response either shows its follow-up at
 * once or, when it arrives during battle, is cached until the next onSceneLoaded. The isReconnet
 * flag and the cached finish result carry state between handlers, so a reconnect event must come
 * before the following player-created event for the reconnect branch to run.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using UnityEngine;

public class CatchGhostModel : ModelBase
{
    /// <summary>
    /// Passed to WalkUtil.WalkToNpcByWnd after a finish result of 0, as the target the player walks
    /// to before a new accept request is sent.
    /// </summary>
    public const int CATCH_GHOST_ID = 6;

    /// <summary>
    /// 是否已经用了求助次数
    /// </summary>
    public bool HasCallHelper
    {
        // True only when the main role exists and its synced employ count is above zero; with no
        // main role it reports false instead of dereferencing null.
        get { return RoleControl.MainRole != null && RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.task_sync_data.catchghost_employtimes > 0; }
    }

    /// <summary>
    /// 是否在断线重连中
    /// </summary>
    private bool isReconnet;
    /// <summary>
    /// 缓存捉鬼程度
    /// </summary>
    private int cacheCGhostFinishResult = -1;
    /// <summary>
    /// 缓存捉鬼成功是否完成
    /// </summary>
    private bool isCacheCGhostFinish;

    public override void Init()
    {
        RegisterEvent();
    }

    /// <summary>
    /// 事件注册
    /// </summary>
    private void RegisterEvent()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, SelfDataInited);

        EventManager.Regist(EventEnum.OnReConnection, OnReConnection);
        
        EventManager.Regist(EventEnum.OnSelfTeamMemberUpdate, OnSelfTeamMemberUpdate);
        
        MsgRouter.instance.AddMsgListener<MsgResponseCGhostEnter>(MsgResponseCGhostEnter);
        MsgRouter.instance.AddMsgListener<MsgResponseCGhostFinish>(MsgResponseCGhostFinish);
        MsgRouter.instance.AddMsgListener<MsgResponseCGhostAccept>(MsgResponseCGhostAccept);

    }

    /// <summary>
    /// Acts only when the event reports a full team, outside battle, for the captain. The target
    /// test parses as (lastIsCaptain &amp;&amp; lastIsTeamMatch &amp;&amp; target is
    /// ClasserCatchGhost) || (!lastIsCaptain &amp;&amp; target is ClasserCatchGhost), since
    /// &amp;&amp; binds tighter than ||. It then needs help already used, or at least three members
    /// present: for example, four members without partners and one away gives 4 - 1 = 3, which
    /// passes.
    /// </summary>
    private void OnSelfTeamMemberUpdate(object obj)
    {
        bool isInFull = (bool) obj;//是否组队满员
        if (!isInFull)
            return;

        if (SceneControl.IsInBattleScene)
            return;

        TeamModel teamMdl = ModelManager.Get<TeamModel>();
        if (teamMdl.IsCaptain == false)
            return;

        TaskModel taskMdl = ModelManager.Get<TaskModel>();
        if (teamMdl.lastIsCaptain && teamMdl.teamTargetInfo.lastIsTeamMatch && teamMdl.teamTargetInfo.targetId == (int)CopySceneTpye.ClasserCatchGhost ||
            !teamMdl.lastIsCaptain && teamMdl.teamTargetInfo.targetId == (int)CopySceneTpye.ClasserCatchGhost)
        {
            //判断条件： 是否已经使用求助次数 || 队伍不能步调(除了两个默认机器人的空位数)
            if (ModelManager.Get<CatchGhostModel>().HasCallHelper || teamMdl.GetTeamCountWithoutPartner() - teamMdl.GetLeaveFromTeamNum() >= 3)
            {
                // With a current catch-ghost task, it is announced as the auto task and
                // AutoNextTask(1) is called; without one, a new round must first be accepted from
                // the server.
                if (taskMdl.taskItemInfoList.CurCatchGhostTask != null)
                {
                    CheckToDoCatchGhostTask();
                    taskMdl.taskItemInfoList.AutoNextTask(1);
                }
                else
                {
                    if (teamMdl.teamTargetInfo.targetId == (int)CopySceneTpye.ClasserCatchGhost)
                    {
                        MsgRequestCGhostAccept();
                    }
                }
            }
        }
    }

    /// <summary>
    /// 角色数据初始化完毕
    /// </summary>
    /// <param name="data"></param>
    private void SelfDataInited(object data)
    {
        // RoleControl.MainRole is dereferenced here, so this relies on the player existing when
        // selfPlayerCreated fires.
        RoleControl.MainRole.RoleBaseData.SyncData.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("catchghost_employtimes", CallHelperTimeChange);

        // Consumes the flag set by OnReConnection so this branch runs once per reconnect. It
        // resumes only if the last operated task type was catch-ghost, and only a captain outside
        // battle advances with AutoNextTask(1).
        if (isReconnet)
        {
            isReconnet = false;

            TaskModel taskMdl = ModelManager.Get<TaskModel>();
            if (taskMdl.taskItemInfoList.CurCatchGhostTask != null && taskMdl.taskItemInfoList.lastOperationTaskType == (int)OperationTaskType.CatchGhost)
            {
                CheckToDoCatchGhostTask();

                if (SceneControl.IsInBattleScene == false)
                {
                    TeamModel teamMdl = ModelManager.Get<TeamModel>();
                    if (teamMdl.IsCaptain == false)
                        return;

                    taskMdl.taskItemInfoList.AutoNextTask(1);
                }
            }
        }
    }

    /// <summary>
    /// 断线重连
    /// </summary>
    private void OnReConnection(object data)
    {
        isReconnet = true;
    }

    /// <summary>
    /// 求助次数变化
    /// </summary>
    private void CallHelperTimeChange()
    {
        EventManager.Send(EventEnum.OnCatchGhostEmployeeTime);
    }

    /// <summary>
    /// 队长可以重新组队
    /// </summary>
    public void MsgRequestCGhostAccept()
    {
        MsgRequestCGhostAccept msg = new MsgRequestCGhostAccept();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestCGhostEnter()
    {
        MsgRequestCGhostEnter msg = new MsgRequestCGhostEnter();
        NetManager.SendMsg(msg);
    }

    private void MsgResponseCGhostEnter(Msg msg, BaseConnector connector)
    {
        MsgResponseCGhostEnter ret = msg as MsgResponseCGhostEnter;
        // Only a result of 0 shows a tip; other results are ignored here.
        if (ret.result == 0)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000352));
        }
    }

    /// <summary>
    /// 捉鬼完成
    /// </summary>
    private void MsgResponseCGhostFinish(Msg msg, BaseConnector connector)
    {
        MsgResponseCGhostFinish ret = msg as MsgResponseCGhostFinish;
        // The result is cached first so that ShowCGhostFinishTips can read it either now or after
        // the next scene load.
        cacheCGhostFinishResult = ret.result;
        if (SceneControl.IsInBattleScene)
        {
            //战斗结束
            isCacheCGhostFinish = true;
            // OnSceneChange unregisters itself on its first call, so the deferred tip is handled
            // on the next scene load only.
            EventManager.Regist(EventEnum.onSceneLoaded, OnSceneChange);
        }
        else
        {
            //非战斗结束
            isCacheCGhostFinish = false;
            ShowCGhostFinishTips();
        }
    }

    private void OnSceneChange(object obj)
    {
        EventManager.UnRegist(EventEnum.onSceneLoaded, OnSceneChange);
        if (isCacheCGhostFinish)
        {
            isCacheCGhostFinish = false;
            ShowCGhostFinishTips();
        }
    }

    private void ShowCGhostFinishTips()
    {
        // -1 means nothing is cached, so a call after the cache was consumed does nothing.
        if (cacheCGhostFinishResult == -1)
            return;

        // Only result 0 walks to the NPC with id CATCH_GHOST_ID and, from the walk callback, sends
        // a new accept request; any other result just clears the cache.
        if (cacheCGhostFinishResult == 0)
        {
            WalkUtil.WalkToNpcByWnd(CATCH_GHOST_ID, (obj) =>
            {
                ModelManager.Get<CatchGhostModel>().MsgRequestCGhostAccept();

            }, null, 0, ScenePassPlayerType.Normal, Vector3.zero);
        }
        // Back to the sentinel so the same result is never acted on twice.
        cacheCGhostFinishResult = -1;
    }

    private void MsgResponseCGhostAccept(Msg msg, BaseConnector connector)
    {
        // An accept response announces catch-ghost as the new auto task, the same event the resume
        // paths send.
        CheckToDoCatchGhostTask();
    }

    public void CheckToDoCatchGhostTask()
    {
        // Broadcasts OnGetNewAutoTask with the catch-ghost task type as its argument.
        EventManager.Send(EventEnum.OnGetNewAutoTask, (int)OperationTaskType.CatchGhost);
    }

    public void MsgRequestCGhostEmploy()
    {
        MsgRequestCGhostEmploy msg = new MsgRequestCGhostEmploy();
        NetManager.SendMsg(msg);
    }
}
