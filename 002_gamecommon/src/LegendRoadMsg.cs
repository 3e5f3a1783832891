/*
 * Bridges the Legend Road feature between server sync data, network messages and UI events. Once
 * the local player exists, it hooks callbacks on the synced task data and turns those changes into
 * EventManager broadcasts that the panels listen to. The Req methods build request messages and
 * send them through NetManager. When a one-key finish reply reports success, it sends one
 * reward-take request per reward that is reached but not yet taken.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
using BRIBETEC.Linq;
using BRIBETEC.Base.Utils;

public class LegendRoadMsg : ModelBase
{
    private LegendRoadModel _legendRoadModel;

    public override void Init()
    {
        base.Init();

        _legendRoadModel = ModelManager.Get<LegendRoadModel>();

        // Event and message hooks are added after the model lookup, so the handlers can rely on
        // _legendRoadModel being set.
        RegistEvents();
    }

    private void RegistEvents()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, ListenSelfPalyerCreated);
        EventManager.Regist(EventEnum.OnTaskItemFinish, ListenTaskFinish);

        MsgRouter.instance.AddMsgListener<MsgResponseOnekeyFinishExperience>(ListenAllLegendRoadTaskTook);
    }

    /// <summary>
    /// Hooks are attached here rather than in Init because SelfScenePlayer and its sync set are
    /// used directly and must already exist.
    /// </summary>
    private void ListenSelfPalyerCreated(object obj)
    {
        RoleModel roleModel = ModelManager.Get<RoleModel>();
        roleModel.SelfScenePlayer.syncselfset.task_sync_data.RegisterFieldUpdateCallBack("expctime", ListenLegendRoadStart);
        roleModel.SelfScenePlayer.syncselfset.task_sync_data.exprewards.AddOnAddCallBack(ListenLegendRoadRewardTook);
        // Task adds and task updates share one handler, so a newly accepted task and a progress
        // change raise the same event.
        roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.AddOnAddCallBack(ListenLegenRoadTaskUpdate);
        roleModel.SelfScenePlayer.syncselfset.task_sync_data.tasks.AddOnUpdateCallBack(ListenLegenRoadTaskUpdate);
    }

    private void ListenLegendRoadStart()
    {
        EventManager.Send(EventEnum.OnLegendRoadStart);
    }

    private void ListenLegendRoadRewardTook(object obj, object value)
    {
        Log.LogNormal("##### ListenLegendRoadRewardTook");
        EventManager.Send(EventEnum.OnLegendRoadStageRewardUpdate);
    }

    /// <summary>
    /// Broadcasts with the task id, and only for tasks that the stage helper counts as Legend Road
    /// tasks; other task changes are dropped.
    /// </summary>
    private void ListenLegenRoadTaskUpdate(object obj, object value)
    {
        AcceptedTaskSync task = value as AcceptedTaskSync;
        if (_legendRoadModel.StageHelper.IsLegendRoadTask(task.task_id))
            EventManager.Send(EventEnum.OnLegendRoadStageTaskUpdate, task.task_id);
    }

    public void ReqFinishTask(int taskId)
    {
        ModelManager.Get<TaskModel>().RequestFinishTask(taskId);
    }

    /// <summary>
    /// Sent without a task id, unlike the sync callback, so listeners refresh without knowing which
    /// task changed.
    /// </summary>
    private void ListenTaskFinish(object obj)
    {
        EventManager.Send(EventEnum.OnLegendRoadStageTaskUpdate);
    }

    /// <summary>
    ///  奖励领取 
    /// </summary>
    /// <param name="id"></param>
    public void ReqLegendRoadRewardTake(int id)
    {
        MsgRequestTakeExperienceReward req = new MsgRequestTakeExperienceReward();
        req.id = id;
        NetManager.SendMsg(req);
    }

    /// <summary>
    ///  领取最终大奖
    /// </summary>
    public void ReqLegendRoadFinalRewardTake()
    {
        MsgRequestTakeExperienceWing req = new MsgRequestTakeExperienceWing();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 请求全部完成传奇之路任务
    /// </summary>
    public void ReqGetAllLegendRoadTask(List<int> taskList)
    {
        MsgRequestOnekeyFinishExperience req = new MsgRequestOnekeyFinishExperience();
        req.submit_tasks.AddRange(taskList);
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 回复全部完成传奇之路任务
    /// </summary>
    private void ListenAllLegendRoadTaskTook(Msg msg, BaseConnector connector)
    {
        MsgResponseOnekeyFinishExperience respose = msg as MsgResponseOnekeyFinishExperience;
        if (respose.result == (int)AllExperienceTaskCode.EXP_TASKS_OK)
        {
            List<LegendRoadRewardVo> rewardList = _legendRoadModel.RewardHelper.RewardList.Where(v => v.IsGettable && !v.IsRewardTook).ToList();
            if (rewardList.Count > 0)
            {
                rewardList.Foreach<LegendRoadRewardVo>(v => ReqLegendRoadRewardTake(v.Level));
            }
        }
    }
}
