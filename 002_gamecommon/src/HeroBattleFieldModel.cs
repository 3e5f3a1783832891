/*
 * Keeps the hero battlefield task list from the server and the accept-NPC ids taken from it. After
 * a scene load it requests the list once per role. Inside the battlefield scene it broadcasts the
 * NPC ids and runs the level-gated notice check on first entry. The task response rebuilds the NPC
 * ids through task config lookups and, inside the battlefield, sends an icon change for each NPC.
 * Task lookups by NPC id also go through each task's AcceptNpcId. A role change resets the state,
 * so the next scene load requests the list again.
 */
using game_common.net_msg;
using System.Collections.Generic;
using ProtoBuf.Net;
using Pathfinding;

/// <summary>
/// 英雄战场的任务数据
/// </summary>
public class HeroBattleFieldModel : ModelBase
{
    /// <summary>
    /// Null until the first response arrives, and null again if a response carries no list.
    /// </summary>
    private List<PlayerHeroFightTaskData> hero_state_list = null;
    /// <summary>
    /// Cleared after the first scene load, so a response that leaves the list null does not cause a
    /// new request on every load; ClearOnChangeRole sets it back to true.
    /// </summary>
    private bool isNeedRequest = true;
    private List<int> npcIds = new List<int>();//英雄战场的nPC列表
    /// <summary>
    /// Holds the default of 50 until CheckShowNotice reads HERO_BATTLE_ACCESS_LV from the const
    /// config, if that config exists.
    /// </summary>
    private int acceptLv = 50;//开放npc的等级

    /// <summary>
    /// 是否为第一次进入英雄战场
    /// </summary>
    private bool lastHasInHeroMap = false;

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseHeroFightTask>(MsgResponseHeroFightTaskdHander);
        MsgRouter.instance.AddMsgListener<MsgNoticeHeroFightGetAwardItem>(MsgNoticeHeroFightGetAwardItemHander);
        MsgRouter.instance.AddMsgListener<MsgResponseHeroFightNoticeGetAward>(MsgResponseHeroFightNoticeGetAwardHander);

        EventManager.Regist(EventEnum.onLoadedHideWndLoading, OnSceneLoaded);
    }

    void OnSceneLoaded(object obj)
    {
        if (null == hero_state_list && isNeedRequest)
        {
            ReqMsgRequestHeroFightTask();
        }
        isNeedRequest = false;

        if (SceneControl.IsHeroBattleFieldScene)
        {
            //进入英雄战场
            if (null != hero_state_list)
            {
                EventManager.Send(EventEnum.OnNpcHeroState, npcIds);
            }
            // The notice check runs only on the move into the battlefield, not on each load while
            // already inside it.
            if (!lastHasInHeroMap)
            {
                CheckShowNotice();
            }
            lastHasInHeroMap = true;
        }else if(!SceneControl.IsInBattleScene){
            lastHasInHeroMap = false;
        }
    }

    /// <summary>
    /// 请求英雄战场任务
    /// </summary>
    private void ReqMsgRequestHeroFightTask()
    {
        MsgRequestHeroFightTask msg = new MsgRequestHeroFightTask();
        NetManager.SendMsg(msg);
    }

    private void MsgResponseHeroFightTaskdHander(Msg msg, BaseConnector connector)
    {
        MsgResponseHeroFightTask response = (MsgResponseHeroFightTask)msg;
        hero_state_list = response.hero_state_list;
        // Cleared before the null check, so a response without a list leaves the NPC ids empty.
        npcIds.Clear();
        if (null == hero_state_list)
        {
            return;
        }

        List<PlayerHeroFightTaskData> list = hero_state_list;
        List<PlayerHeroFightTaskData>.Enumerator e = list.GetEnumerator();
        ConfigTaskconfig config = null;
        while (e.MoveNext())
        {
            // A task with no config entry is skipped and adds no NPC id.
            config = ConfigManager.GetConfig<ConfigTaskconfig>(e.Current.task_id);
            if (config != null)
            {
                npcIds.Add(config.AcceptNpcId);
                //更新任务数据
                if (SceneControl.IsHeroBattleFieldScene)
                {
                    // State 0 shows Task_Type1; any other state shows Task_Type2.
                    NPC_TYPE_ICON type = (e.Current.task_state == 0)
                        ? NPC_TYPE_ICON.Task_Type1 : NPC_TYPE_ICON.Task_Type2;
                    EventManager.Send(EventEnum.OnNpcStateChange, new object[] { type, config.AcceptNpcId});
                }
            }
        }
        //进入英雄战场
        if (SceneControl.IsHeroBattleFieldScene)
        {
            EventManager.Send(EventEnum.OnNpcHeroState, npcIds);
        }
    }


    /// <summary>
    /// 第一次进入地图检查开战提示
    /// </summary>
    public void CheckShowNotice()
    {
        ConfigConstconfig constCfg = ConfigManager.GetConfig<ConfigConstconfig>((int)CONST_ID.HERO_BATTLE_ACCESS_LV); 
        if (constCfg != null)
        {
            acceptLv = (int)constCfg.ConstValue;
        }
        // If SelfData is null, the level check is skipped and the notice check goes on.
        if (RoleControl.SelfData != null && RoleControl.SelfData._level < acceptLv)
            return;

        TeamModel teamModel = ModelManager.Get<TeamModel>();

        CheckNoticeJoinMathIng();
    }

    void CheckNoticeJoinMathIng()
    {
    }

    /// <summary>
    /// 请求英雄战场前的匹配 
    /// </summary>
    private void ReqMath()
    {
        TeamModel teamModel = ModelManager.Get<TeamModel>();
        // The target must be set before auto-matching starts; the match request then queues the
        // team.
        teamModel.ReqSetTarget(
            (int)TeamTargetType.HERO_BATTLE, 
            (int)TeamOpenState.TEAM_STATE_OPEN, 
            (int)TeamFightNum.TEAM_NO_LIMIT); //目标最大人数
        teamModel.ReqTeamAutoMatch((int)TeamQueueState.TEAM_INQUERE);                  //队伍队长匹配
    }

    /// <summary>
    /// 通过npcID获取任务
    /// </summary>
    public PlayerHeroFightTaskData GetTaskByNpcId(int NpcId)
    {
        if (null == hero_state_list)
            return null;
        List<PlayerHeroFightTaskData> list = hero_state_list;
        List<PlayerHeroFightTaskData>.Enumerator e = list.GetEnumerator();
        ConfigTaskconfig config = null;
        while (e.MoveNext())
        {
            config = ConfigManager.GetConfig<ConfigTaskconfig>(e.Current.task_id);
            // Returns the first task whose configured accept NPC matches, with a config lookup for
            // each task scanned.
            if (config != null && config.AcceptNpcId == NpcId)
                return e.Current;
        }
        return null;
    }

    public HeroNpcState GetHeroNpcState(int npcId)
    {
        PlayerHeroFightTaskData task = GetTaskByNpcId(npcId);
        if(task != null){
            // The server state is cast straight to HeroNpcState; an NPC with no task gives noAct.
            return (HeroNpcState)task.task_state;
        }

        return HeroNpcState.noAct;
    }

    /// <summary>
    /// 请求进入副本
    /// </summary>
    public void ReqEnterCopyFight(int npcId, int task_hard)
    {
        MsgRequestHeroFightEnter data = new MsgRequestHeroFightEnter();
        PlayerHeroFightTaskData task = GetTaskByNpcId(npcId);
        // If no task matches, task_id keeps its default value and the request is still sent.
        if (task != null)
        {
            data.task_id = task.task_id;
        }
        data.task_hard = task_hard;

        NetManager.SendMsg(data);
    }

    private bool CheckComplete(PlayerHeroFightTaskData data)
    {
        // Only state 1 counts as complete.
        return data.task_state == 1;
    }

    /// <summary>
    /// 获取完成了的副本数
    /// </summary>
    /// <returns></returns>
    public int GetDoAccount()
    {
        if (null == hero_state_list)
            return 0;
       
        // For example, states [1, 0, 1] give 2.
        List<PlayerHeroFightTaskData> result = hero_state_list.FindAll(CheckComplete);
        return result.Count;
    }

    /// <summary>
    /// 请求英雄战场是否有任务掉落
    /// </summary>
    public void ReqNoticeHeroFightGetAwardItem()
    {
        MsgNoticeHeroFightGetAwardItem request = new MsgNoticeHeroFightGetAwardItem();
        NetManager.SendMsg(request);
    }

    public void MsgNoticeHeroFightGetAwardItemHander(Msg msg, BaseConnector connector)
    {
    }


    private void MsgResponseHeroFightNoticeGetAwardHander(Msg msg, BaseConnector connector)
    {
        MsgResponseHeroFightNoticeGetAward response = (MsgResponseHeroFightNoticeGetAward)msg;
        // Replies with fewer than three awards are logged and dropped.
        if (response.award_list.Count < 3)
        {
            Log.LogError("MsgResponseHeroFightNoticeGetAward返回奖数量有误");
            return;
        }
        BoxAwardItems itemData = new BoxAwardItems();
        List<HeroFightAwardData>.Enumerator e1 = response.award_list.GetEnumerator();
        while (e1.MoveNext())
        {
            // The award with item_real 1 becomes the real item; the others fill show1_id first,
            // then show2_id. A show1_id of 0 is taken as empty, so with three display items the
            // last one is written to show2_id.
            if (e1.Current.item_real == 1)
            {
                itemData.item_id = e1.Current.item_id;
            }
            else
            {
                if (itemData.show1_id == 0)
                {
                    itemData.show1_id = e1.Current.item_id;
                }
                else
                {
                    itemData.show2_id = e1.Current.item_id;
                }
            }
        }
    }


    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        // Resetting the request flag and the list makes the next scene load request tasks for the
        // new role.
        isNeedRequest = true;
        hero_state_list = null;
        npcIds.Clear();
    }
}
