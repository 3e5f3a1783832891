/*
 * Holds every guide paragraph, plus the ones still to be done for the current role, and keeps them
 * in step with the server. At startup all paragraphs are built from config. When the own player is
 * created, the model asks the server for progress and builds the unfinished list. The server's
 * reply sets the master state, applies progress, prunes finished paragraphs and re-checks those
 * with autoCheck. Step completion flows back through ReqUpdateNewbieInfo, which advances the
 * paragraph locally and reports it to the server. GuideForbidList holds ids that paragraphs
 * release through their filterSkill lists.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using NewBieGuide;
using ProtoBuf.Net;
using game_common.net_msg;

public class NewbieGuideModel : ModelBase
{
    public NewBieMasterState masterState;
    /// <summary>
    /// Keyed by paragraph ID. Paragraphs stay here for the model's lifetime; only their step state
    /// changes.
    /// </summary>
    private Dictionary<int, NewbieGuideParagraph> AllGuideDic = new Dictionary<int, NewbieGuideParagraph>();

    public Dictionary<int, NewbieGuideParagraph> allGuideDic { get { return AllGuideDic; } }

    /// <summary>
    /// The subset of AllGuideDic that can still trigger for the current role; InitUnFinishList
    /// rebuilds it.
    /// </summary>
    public List<NewbieGuideParagraph> UnFinishGuide = new List<NewbieGuideParagraph>();

    public List<int> GuideForbidList = new List<int>();

    public NewbieGuideParagraph lastNewbieGuideParagraph;

    public static int finishNewbieParagraph = 21;
    public static int finishNewbieStep = 29;

    private TaskModel _taskModel;

    /// <summary>
    /// An unknown id logs an error and counts as finished.
    /// </summary>
    public bool CheckGuideIsFinish(int id)
    {
        if (AllGuideDic.ContainsKey(id))
        {
            return AllGuideDic[id].isFinish;
        }

        Log.LogError("不包含Guide ID " + id);
        return true;
    }

    public override void Init()
    {
        base.Init();
        _taskModel = ModelManager.Get<TaskModel>();

        InitAllGuideDic();
        MsgRouter.instance.AddMsgListener<MsgCheckNewbieInfoResponse>(OnNewbieInfoReturn);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreate);
        MsgRouter.instance.AddMsgListener<MsgResponseStartOrStopSceneAi>(OnStartOrStopAI);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSceneLoaded);
        EventManager.Regist(EventEnum.OnTaskItemInfoUpdate, OnTaskItemInfoUpdate);
    }

    /// <summary>
    /// Paragraphs whose specialPlatform is 2 are left out, so lookups for their IDs miss.
    /// </summary>
    private void InitAllGuideDic()
    {
        List<ConfigBase> cfgList = ConfigManager.GetConfigs<ConfigNewbieparagraph>();
        for (int i = 0; i < cfgList.Count; i++)
        {
            var cfg = cfgList[i] as ConfigNewbieparagraph;
            if (cfg.specialPlatform == 2)
            {
                continue;
            }
            var para = new NewbieGuideParagraph();
            para.Prase(cfg);
            AllGuideDic[cfg.ID] = para;
        }
    }

    /// <summary>
    /// The level defaults to 0 when player data is missing. A paragraph is left out when its
    /// non-zero limitLevel is at or below the level (limitLevel 10 at level 12, for example), when
    /// it is newbie-only and the state is not Newbie, or when it is already finished.
    /// </summary>
    private void InitUnFinishList()
    {
        UnFinishGuide.Clear();
        var level = 0;
        if (RoleControl.SelfData != null
            && RoleControl.SelfData.SyncData != null
            && RoleControl.SelfData.SyncData.player != null)
        {
            level = RoleControl.SelfData.SyncData.player.level;
        }
        foreach (var item in AllGuideDic)
        {
            var guide = item.Value;
            if (guide.limitLevel != 0 && guide.limitLevel <= level)
            {
                continue;
            }
            if (guide.isForNewbie && masterState != NewBieMasterState.Newbie)
            {
                continue;
            }
            if (!guide.isFinish)
            {
                UnFinishGuide.Add(item.Value);
            }
        }
    }
    /// <summary>
    /// GM 前六个都结束
    /// </summary>
    public void PassGuide()
    {
        for (int i = 0; i < UnFinishGuide.Count; i++)
        {
            if (UnFinishGuide[i].id <= 6)
            {
                UnFinishGuide[i].Finish();
            }
        }
    }

    /// <summary>
    /// 移出屏蔽列表
    /// </summary>
    /// <param name="list"></param>
    public void RemoveForbidList(List<int> list)
    {
        // An empty forbid list returns early. Otherwise the given ids are removed, ids not in the
        // list are ignored, and the main role's skill icons are refreshed even if nothing was
        // removed.
        if (GuideForbidList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < list.Count; i++)
        {
            GuideForbidList.Remove(list[i]);
        }
        RoleControl.MainRole.SetSkillIconList(true);
    }

    #region 当需要各自判断时。需要移入各自方法
    /// <summary>
    /// The request goes out first, but the list is built right away from local state. The server's
    /// reply later rebuilds and prunes it.
    /// </summary>
    private void OnSelfPlayerCreate(object obj)
    {
        ReqCheckNewbieInfo();
        InitUnFinishList();
    }

    /// <summary>
    /// Outside a guide scene, all forbidden entries are cleared at once and the skill icons are
    /// refreshed.
    /// </summary>
    private void OnSceneLoaded(object obj)
    {
        if (SceneControl.IsInGuideScene)
        {
            return;
        }
        if (GuideForbidList.Count > 0)
        {
            GuideForbidList.Clear();
            RoleControl.MainRole.SetSkillIconList(true);
        }
    }

    /// <summary>
    /// The event argument is the task id. A finished grow-guide II task finishes its linked
    /// paragraph outright; the paragraph is not removed from UnFinishGuide here.
    /// </summary>
    private void OnTaskItemInfoUpdate(object obj)
    {
        var taskID = (int)obj;
        var taskItem = _taskModel.taskItemInfoList.tasks[taskID];
        if (TaskConst.IsGrowGuideIITask(taskID) && taskItem.IsFinish)
        {
            var guideID = taskItem.taskTemplate.guideId;
            var guideIndex = UnFinishGuide.FindIndex(a => a.id == guideID);
            if (guideIndex > -1)
            {
                var guide = UnFinishGuide[guideIndex];
                guide.FinishAll();
            }
        }
    }
    #endregion

    /// <summary>
    /// Newbie-only paragraphs are removed only in Master state.
    /// </summary>
    void RemoveNewbieGuide()
    {
        if (masterState != NewBieMasterState.Master)
        {
            return;
        }
        UnFinishGuide.RemoveAll(item => item.isForNewbie);
    }

    void RefreshAllGuideFinishState(MsgCheckNewbieInfoResponse msg) 
    {
        for (int i = 0; i < msg.info_list.Count; i++)
        {
            if (AllGuideDic.ContainsKey(msg.info_list[i].step_key))
            {
                AllGuideDic[msg.info_list[i].step_key].UpdateFinishState(msg.info_list[i]);
            }
        }
    }

    /// <summary>
    /// Finished paragraphs are dropped, and their filterSkill entries are released from the forbid
    /// list.
    /// </summary>
    void RemoveFinishedGuide()
    {
        UnFinishGuide.RemoveAll(item => 
        {
            if (!item.isFinish)
            {
                return false;
            }
            if (item.filterSkill != null && item.filterSkill.Count > 0)
            {
                RemoveForbidList(item.filterSkill);
            }
            return true;
        });
    }

    void ReCheckAllUnfinishedGuide()
    {
        for (int i = 0; i < UnFinishGuide.Count; i++)
        {
            if (UnFinishGuide[i].autoCheck)
            {
                UnFinishGuide[i].CheckConditionMatchAndExcute();
            }
        }
    }

    /// <summary>
    /// The order matters. The list is first rebuilt from the previous local state, then server
    /// progress is applied. Only afterwards are newly finished paragraphs pruned and the rest
    /// re-checked.
    /// </summary>
    void OnNewbieInfoReturn(Msg m, BaseConnector connector)
    {
        var msg = m as MsgCheckNewbieInfoResponse;

        masterState = (NewBieMasterState)msg.is_newbie;
        //更新未完成队列
        InitUnFinishList();
        //更新所有已完成新手任务队列
        RefreshAllGuideFinishState(msg);

        //除去已完成的任务
        RemoveFinishedGuide();
        //检查单条任务条件是否达成
        ReCheckAllUnfinishedGuide();
    }


    public void SendStopOrStartAI(int type)
    {
        MsgRequestStartOrStopSceneAi msg = new MsgRequestStartOrStopSceneAi()
        {
            flag = type
        };
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// A result of 1 is logged as an error; nothing else happens.
    /// </summary>
    void OnStartOrStopAI(Msg m, BaseConnector connector)
    {
        var msg = m as MsgResponseStartOrStopSceneAi;
        if (msg.result == 1)
        {
            Log.LogError("停止AI出错");
        }
    }
    /// <summary>
    /// Sending the event lets paragraphs that wait on the choose-state event re-check.
    /// </summary>
    void SetMasterState(int master)
    {
        masterState = (NewBieMasterState)master;
        //更新未完成队列
        InitUnFinishList();
        EventManager.Send(EventEnum.OnNewbieGuideChooseState);
    }

    #region protocol
    public void ReqCheckNewbieInfo()
    {
        var msgCheckNewbieInfoRequest = new MsgCheckNewbieInfoRequest();
        NetManager.SendMsg(msgCheckNewbieInfoRequest);
    }

    /// <summary>
    /// The state is applied locally before the request is sent.
    /// </summary>
    public void ReqSetNewbie(int master)
    {
        SetMasterState(master);
        var reqSetNewbienfo = new MsgSetNewbieRequest()
        {
            newbie = master
        };
        NetManager.SendMsg(reqSetNewbienfo);
    }

    /// <summary>
    /// Paragraphs with autoCommit 1 are not advanced here. A paragraph that becomes finished raises
    /// the step-finish event and leaves the unfinished list. The request is sent even for unknown
    /// ids. The log id is 800000 + para * 10 + step, so paragraph 3, step 2 gives 800032.
    /// </summary>
    public void ReqUpdateNewbieInfo(int para, int step)
    {
        if (AllGuideDic.ContainsKey(para))
        {
            var NewbieGuidePara = AllGuideDic[para];
            if (NewbieGuidePara.newbieparagraphCfg.autoCommit != 1)
            {
                NewbieGuidePara.FinishSingleStep(step);
            }
            if (NewbieGuidePara.isFinish)
            {
                EventManager.Send(EventEnum.OnNewbieGuideStepFinish);
                UnFinishGuide.Remove(NewbieGuidePara);
            }
        }
        var msgUpdateNewbieInfoRequest = new MsgUpdateNewbieInfoRequest()
        {
            step_key = para,
            step = step,
        };
        NetManager.SendMsg(msgUpdateNewbieInfoRequest);

        ModelManager.Get<LogModel>().MsgLogEventRequest(800000 + para * 10 + step);
    }

    public void ResetAllGuide()
    {
        foreach (var item in AllGuideDic)
        {
            item.Value.ResetStepFinishState();
        }
    }

    /// <summary>
    /// Resets per-role state. The unfinished list is emptied, every step is reset, the forbid list
    /// is replaced with the fixed ids shown, and the state returns to NoSetting until the server
    /// answers.
    /// </summary>
    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        UnFinishGuide.Clear();

        ResetAllGuide();
        GuideForbidList = new List<int> { 1, 2, 3, 4, 7 };
        masterState = NewBieMasterState.NoSetting;
    }
    #endregion
}
