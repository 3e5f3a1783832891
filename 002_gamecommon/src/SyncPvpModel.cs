/*
 * Keeps the client-side state for team PvP matches and turns server messages into model fields and
 * UI events. Init registers one MsgRouter handler per response type and subscribes to the
 * self-player-created and scene-loaded events; when the player is created, it asks for PvP info
 * and daily award info. Each handler overwrites fields (roster by slot index, loading progress by
 * player id, fight and end info, match count, award state) and then sends an EventManager event,
 * so windows read the fields again. Request methods build a message and send it through
 * NetManager, some only after a leader check, a ban check or a ten-second throttle.
 */
using System;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;

public class SyncPvpModel : ModelBase
{
    /// <summary>
    /// Player id of the current team leader, or 0 when none is known; set by MsgResponsePVPTeamList
    /// and compared with RoleModel.PlayerId in isTeamLeader.
    /// </summary>
    public int teamLeader;
    // Team ids of a match as the server sends them; the result window shows team 3 as blue.
    public enum Game_TeamType
    {
        blue = 3,
    }

    /// <summary>
    /// Set straight from the server's state integer in MsgResponsePVPTeamState, with no range
    /// check; ResetPvpTeamState puts it back to None.
    /// </summary>
    public enum PVPTeamState
    {
        None = 0,
        Wait = 1,//未匹配
        Ready = 2,
        MatchFinish = 3,
        EnterMap = 4,//进入战斗
    }
    public PVPTeamState pvpTeamState;

    /// <summary>
    /// Cast from the type field of MsgResponsePVPTeamList; it decides whether the sent list
    /// replaces, adds, removes or updates roster entries.
    /// </summary>
    public enum PlayerListOperateType
    {
        All = 0,
        Add = 1,
        Del = 2,
        Update = 3,
    }
    
    /// <summary>
    /// Keyed by each teamer's slot index (index), not by player id.
    /// </summary>
    public Dictionary<int,PvPTeamerData> playerDic = new Dictionary<int, PvPTeamerData>();

    /// <summary>
    /// Keyed by player id; in this class, entries are only added or overwritten, so entries from an
    /// earlier match stay until the same player id arrives again.
    /// </summary>
    public Dictionary<int, PvPTeamerProcessData> playerProgressDic =
        new Dictionary<int, PvPTeamerProcessData>();

    public List<PvPTeamerData> playerDic2List
    {
        get
        {
            // A new list is built on every read, so changing the result does not touch playerDic;
            // its order follows dictionary enumeration, not slot index.
            List<PvPTeamerData> list = new List<PvPTeamerData>();
            using (var enumerator = playerDic.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    list.Add(enumerator.Current.Value);
                }
            }

            return list;
        }
    }

    /// <summary>
    /// Both team lists are replaced by the message's own list objects in
    /// MsgResponsePVPTeamEnterInfo.
    /// </summary>
    public List<PvPTeamerData> blueTeamList = new List<PvPTeamerData>();
    public List<PvPTeamerData> redTeamList = new List<PvPTeamerData>();

    /// <summary>
    /// Null until the first fight info arrives, and set back to null whenever new team enter info
    /// arrives.
    /// </summary>
    public MsgResponsePVPFightInfo pvpFightInfo;
    public PvPTeamerScoreData myFightInfo;
    public int startTime;
    public int dailyCount;
    public bool hasGetAward;

    public bool hasCancel;

    public MsgResponsePVPEndInfo pvpEndInfo;

    public int totalMatch;
    
    public bool isTeamLeader
    {
        get
        {
            return teamLeader == RoleModel.PlayerId;
        }
    }
    public override void Init()
    {
        // The listeners must be registered before the server sends PvP messages; a message that
        // arrives earlier has no handler here.
        InitEventListener();
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfCreate);
        EventManager.Regist(EventEnum.onSceneLoaded, OnSecenLoaded);
    }
    
    private void InitEventListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponsePVPInvite>(MsgResponsePVPInvite);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPTeamList>(MsgResponsePVPTeamList);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPTeamState>(MsgResponsePVPTeamState);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPProcess>(MsgResponsePVPProcess);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPEndInfo>(MsgResponsePVPEndInfo);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPFightInfo>(MsgResponsePVPFightInfo);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPStartFight>(MsgResponsePVPStartFight);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPTeamEnterInfo>(MsgResponsePVPTeamEnterInfo);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPKillNotice>(MsgResponsePVPKillNotice);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPConfirmCancel>(MsgResponsePVPConfirmCancel);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPReBorn>(MsgResponsePVPReBorn);
        MsgRouter.instance.AddMsgListener<MsgResponseInviteResult>(MsgResponseInviteResult);
        MsgRouter.instance.AddMsgListener<MsgResponseMatchNum>(MsgResponseMatchNum);
        MsgRouter.instance.AddMsgListener<MsgResponsePVPDailyAwardInfo>(MsgResponsePVPDailyAwardInfo);
    }
    public void ResetPvpTeamState()
    {
        pvpTeamState = PVPTeamState.None;
    }

    private void OnSelfCreate(object obj)
    {
        // Sent on each selfPlayerCreated event, so the history and daily award state are fetched
        // again whenever the own player is created.
        MsgRequestPVPInfo();
        MsgRequestPVPDailyAwardInfo();
    }

    private void OnSecenLoaded(object obj)
    {
        GotoPvpMatchNpc();
    }
    
    public void GotoPvpMatchNpc()
    {
        // Only the PvP waiting scene starts the auto-task; loading any other scene does nothing.
        if (SceneControl.CurScene.SceneId == SceneConst.Scene_PvpWait_ID)
        {
            // Reads NpcId from the daily activity config with id 4, stores it in both param1 and
            // param3 of a type-22 deploy item, and sends it as AutoTaskStart.
            ConfigDailyactivites config=ConfigManager.GetConfig<ConfigDailyactivites>(4);
            DeployItemInfo info=new DeployItemInfo();
            info.type = 22;
            int id = config.NpcId;
            info.param3 = id;
            info.param1 = id;
            EventManager.Send(EventEnum.AutoTaskStart,info);
        }
    }

    public void RequestEnterPvp(int type)
    {
        // 1 asks for a quick match; 2 and 3 both send a team enter request; any other value sends
        // nothing.
        if (type == 1)
        {
            MsgRequestPVPQuickEnter();
        }
        else if (type == 2)
        {
            MsgRequestPVPTeamEnter();
        }
        else if (type == 3)
        {
            MsgRequestPVPTeamEnter();
        }
    }

    /// <summary>
    /// 请求结算及资史信息
    /// </summary>
    public void MsgRequestPVPInfo()
    {
        MsgRequestPVPInfo req = new MsgRequestPVPInfo();
        NetManager.SendMsg(req);
    }

    private void MsgResponsePVPInvite(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPInvite MsgResponsePVPInvite = msg as MsgResponsePVPInvite;
        // The inviter's name fills the placeholder of language text 14000.
        string des = ConfigManager.GetConfig<ConfigLanguage>(14000).Descript;
        des = string.Format(des, MsgResponsePVPInvite.name);
        // In a battle scene, the invite is queued as a notice that carries the message, and the
        // confirm dialog opens only when that notice is acted on. Elsewhere the dialog opens at
        // once. Both paths accept with the inviter's playerid.
        if (SceneControl.IsInBattleScene)
        {
            WndNotice.AddNotice(LanguageManager.GetWord(1002075), des, MsgResponsePVPInvite, (obj)=>
            {
                var info = obj as NoticeInfo;
                var inviteMsg = info.data as MsgResponsePVPInvite;
                WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1001533), info.des, () =>
                {
                    MsgRequestPVPAgreeInvite(inviteMsg.playerid);
                });
            });
            return;
        }
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1001533), des, () =>
        {
            MsgRequestPVPAgreeInvite(MsgResponsePVPInvite.playerid);
        });
    }
    
    private void MsgResponsePVPTeamList(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPTeamList MsgResponsePVPTeamList = msg as MsgResponsePVPTeamList;
        PlayerListOperateType type = (PlayerListOperateType)MsgResponsePVPTeamList.type;
        List<PvPTeamerData> playerlist = MsgResponsePVPTeamList.playerlist;

        // A full list clears the leader; Add and Update change it only for the entries they send,
        // and Del only when it removes the leader.
        PvPTeamerData p = null;
        switch (type)
        {
            // The dictionary and leader are cleared first, so players missing from a full list
            // drop out of the roster.
            case PlayerListOperateType.All:
                playerDic.Clear();
                teamLeader = 0;
                for (int i = 0, len = playerlist.Count; i < len; i++)
                {
                    p = playerlist[i];
                    if (p.isleader == 1)
                    {
                        teamLeader = p.playerid;
                    }
                    // If two entries in one list share a slot index, the later one wins.
                    if (!playerDic.ContainsKey(p.index))
                    {
                        playerDic.Add(p.index, p);
                    }
                    else
                    {
                        playerDic[p.index] = p;
                    }
                }
                break;
            // Add has no body of its own and falls through to Update; both insert or overwrite by
            // slot index.
            case PlayerListOperateType.Add:
                
            case PlayerListOperateType.Update:
                for (int i = 0, len = playerlist.Count; i < len; i++)
                {
                    p = playerlist[i];
                    if (p.isleader == 1)
                    {
                        teamLeader = p.playerid;
                    }
                    else if (p.playerid == teamLeader)
                    {
                        teamLeader = 0;
                    }
                    if (!playerDic.ContainsKey(p.index))
                    {
                        playerDic.Add(p.index, p);
                    }
                    else
                    {
                        playerDic[p.index] = p;
                    }
                }
                break;
            // Slots that are not in the roster are ignored; the leader check reads the stored
            // entry's playerid, since that is the entry being removed.
            case PlayerListOperateType.Del:
                for (int i = 0, len = playerlist.Count; i < len; i++)
                {
                    p = playerlist[i];
                    if (playerDic.ContainsKey(p.index))
                    {
                        if (playerDic[p.index].playerid == teamLeader)
                        {
                            teamLeader = 0;
                        }
                        playerDic.Remove(p.index);
                    }
                }
                break;
        }
        
        // Both events are sent for every operation type, even a value no case matches, which
        // changes nothing. The first event carries the type and the raw list as an object array.
        EventManager.Send(EventEnum.OnUpdatePvpTeamInfo, new object[]{type , playerlist});
        EventManager.Send(EventEnum.OnUpdatePvpMatchState);
    }

    private void MsgResponsePVPTeamState(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPTeamState MsgResponsePVPTeamState = msg as MsgResponsePVPTeamState;
        // The state value is stored even if it matches no enum member.
        pvpTeamState = (PVPTeamState)MsgResponsePVPTeamState.state;
        EventManager.Send(EventEnum.OnUpdatePvpMatchState);
    }
    
    private void MsgResponsePVPProcess(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPProcess MsgResponsePVPProcess = msg as MsgResponsePVPProcess;
        List<PvPTeamerProcessData> playerlist = MsgResponsePVPProcess.playerlist;
        PvPTeamerProcessData p = null;
        for (int i = 0, len = playerlist.Count; i < len; i++)
        {
            p = playerlist[i];
            // Each entry is inserted or overwritten by player id; players missing from this
            // message keep their last progress.
            if (playerProgressDic.ContainsKey(p.playerid))
            {
                playerProgressDic[p.playerid] = p;
            }
            else
            {
                playerProgressDic.Add(p.playerid, p);
            }
        }
        EventManager.Send(EventEnum.OnUpdatePvpLoadingProgress);
    }

    private void MsgResponsePVPEndInfo(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPEndInfo MsgResponsePVPEndInfo = msg as MsgResponsePVPEndInfo;
        this.pvpEndInfo = MsgResponsePVPEndInfo;
        var playerlist = this.pvpEndInfo.playerlist;
        // The player's own entry is found by RoleModel.PlayerId, and the match is a win when the
        // end info's win field equals that entry's team.
        var data = getMyData(this.pvpEndInfo.playerlist);
        var isWin = this.pvpEndInfo.win == data.team;

        // OnReceivePVPEndInfo is sent from the effect's callback, while OnSyncPvpFinish below is
        // sent straight after the effect starts, without waiting for it.
        ModelManager.Get<DungeonModel>().PlayDungonEffect(0, isWin, () =>
        {
            EventManager.Send(EventEnum.OnReceivePVPEndInfo);
        });
        EventManager.Send(EventEnum.OnSyncPvpFinish);
    }

    /// <summary>
    /// Linear search that returns the first entry whose playerid equals RoleModel.PlayerId, or null
    /// if there is none.
    /// </summary>
    private PvPTeamerScoreData getMyData(List<PvPTeamerScoreData> list)
    {
        PvPTeamerScoreData p = null;
        for (int i = 0, n = list.Count; i < n; i++)
        {
            if (list[i].playerid == RoleModel.PlayerId)
            {
                p = list[i];
                break;
            }
        }
        return p;
    }
    
    private void MsgResponsePVPFightInfo(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPFightInfo MsgResponsePVPFightInfo = msg as MsgResponsePVPFightInfo;
        this.pvpFightInfo = MsgResponsePVPFightInfo;
        this.myFightInfo = getMyPvpData();
        EventManager.Send(EventEnum.OnUpdatePVPFightInfo);
    }

    /// <summary>
    /// Same search over pvpFightInfo.playerlist; it is called only right after pvpFightInfo is
    /// assigned, so pvpFightInfo is set at that point.
    /// </summary>
    private PvPTeamerScoreData getMyPvpData()
    {
        List<PvPTeamerScoreData> list = pvpFightInfo.playerlist;
        PvPTeamerScoreData p = null;
        for (int i = 0, n = list.Count; i < n; i++)
        {
            if (list[i].playerid == RoleModel.PlayerId)
            {
                p = list[i];
                break;
            }
        }
        return p;
    }
    
    private void MsgResponsePVPStartFight(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPStartFight MsgResponsePVPStartFight = msg as MsgResponsePVPStartFight;
        // The server's start time is stored unchanged and read by listeners of OnPVPStartFight.
        startTime = MsgResponsePVPStartFight.starttime;
        EventManager.Send(EventEnum.OnPVPStartFight);
    }
    private void MsgResponsePVPKillNotice(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPKillNotice MsgResponsePVPKillNotice = msg as MsgResponsePVPKillNotice;
        // The notice is not stored here; the message itself is the event payload.
        EventManager.Send(EventEnum.OnKillNoticeUpdate, MsgResponsePVPKillNotice);
    }

    public void MsgResponsePVPConfirmCancel(Msg msg, BaseConnector connector)
    { 
        // Nothing in this class sets hasCancel back to false.
        hasCancel = true;
        //退出pvp界面
        UIManager.Instance.HideWnd<WndSyncPvpMain>();
    }

    private void MsgResponsePVPReBorn(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPReBorn MsgResponsePVPReBorn = msg as MsgResponsePVPReBorn;
        // Only the delay time is passed on, as the event payload.
        EventManager.Send(EventEnum.OnPVPWaitReborn, MsgResponsePVPReBorn.delaytime);
        Log.LogError("死亡时间");
    }
    
    private void MsgResponseInviteResult(Msg msg, BaseConnector connector)
    {
        MsgResponseInviteResult MsgResponseInviteResult = msg as MsgResponseInviteResult;
        EventManager.Send(EventEnum.OnPVPInviteResult, MsgResponseInviteResult.playerid);
    }
    
    private void MsgResponseMatchNum(Msg msg, BaseConnector connector)
    {
        MsgResponseMatchNum MsgResponseMatchNum = msg as MsgResponseMatchNum;
        // The server count replaces totalMatch outright.
        totalMatch = MsgResponseMatchNum.num;
        EventManager.Send(EventEnum.OnPVPTotalMatchNumUpdate);
    }

    public void MsgResponsePVPTeamEnterInfo(Msg msg, BaseConnector connector)
    {
        MsgResponsePVPTeamEnterInfo MsgResponsePVPTeamEnterInfo = msg as MsgResponsePVPTeamEnterInfo;
        blueTeamList = MsgResponsePVPTeamEnterInfo.bluelist;
        redTeamList = MsgResponsePVPTeamEnterInfo.redlist;
        // A new battle's teams: the last battle's fight info no longer applies.
        pvpFightInfo = null;
        myFightInfo = null;
        EventManager.Send(EventEnum.OnPVPReceiveLoadingData);
        // Models for every player in both teams are queued for preloading as soon as the team
        // lists arrive.
        EventManager.Send(EventEnum.addPreloadAsset, ResUtil.GetPlayerModelResList(GetModelIds())); 
    }

    /// <summary>
    /// Blue entries come first, then red, one model id per player; duplicate ids are kept.
    /// </summary>
    private List<int> GetModelIds()
    {
        var modelIds = new List<int>();
        for (int i = 0, length = blueTeamList.Count; i < length; i++)
        {
            modelIds.Add(blueTeamList[i].modelid);
        }
        for (int i = 0, length = redTeamList.Count; i < length; i++)
        {
            modelIds.Add(redTeamList[i].modelid);
        }
        return modelIds;
    }
    /// <summary>
    /// 玩家请求快速加入PVP匹配队伍
    /// </summary>
    public void MsgRequestPVPQuickEnter()
    {
        MsgRequestPVPQuickEnter MsgRequestPVPQuickEnter = new MsgRequestPVPQuickEnter();
        NetManager.SendMsg(MsgRequestPVPQuickEnter);
    }

    /// <summary>
    /// 玩家请求加入组队匹配PVP队伍
    /// </summary>
    public void MsgRequestPVPTeamEnter()
    {
        MsgRequestPVPTeamEnter MsgRequestPVPTeamEnter = new MsgRequestPVPTeamEnter();
        NetManager.SendMsg(MsgRequestPVPTeamEnter);
    }

    /// <summary>
    /// 客户端请求邀请玩家
    /// </summary>
    public void MsgRequestPVPInvite(int playerId)
    {
        MsgRequestPVPInvite MsgRequestPVPInvite = new MsgRequestPVPInvite();
        MsgRequestPVPInvite.playerid = playerId;
        NetManager.SendMsg(MsgRequestPVPInvite);
    }

    /// <summary>
    /// 请求同意组队邀请入队
    /// </summary>
    public void MsgRequestPVPAgreeInvite(int playerId)
    {
        // The send is wrapped in a handler so it can run at once or be deferred to a confirm
        // dialog, depending on the ban check.
        Action handler = () =>
        {
            MsgRequestPVPAgreeInvite MsgRequestPVPAgreeInvite = new MsgRequestPVPAgreeInvite();
            MsgRequestPVPAgreeInvite.agreeid = playerId;
            NetManager.SendMsg(MsgRequestPVPAgreeInvite);
        };
        var checkRes = BanOperatorManager.CheckOperator(BanOperator.AcceptSyncPvpInvite);
        // Confirm sends only if the dialog is accepted, Forbid shows a tip and sends nothing, and
        // any other result sends immediately.
        if (checkRes == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042),
                LanguageManager.GetError(460119), handler);
        }
        else if(checkRes == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
        }
        else
        {
            handler();
        }
    }
    /// <summary>
    /// 客户端请求准备(队长发送)
    /// </summary>
    public void MsgRequestPVPReady()
    {
        // The check uses the local teamLeader, so before any roster arrives (teamLeader 0) every
        // player gets the tip instead of sending.
        if (!isTeamLeader)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002076));
            return;
        }
        MsgRequestPVPReady MsgRequestPVPReady = new MsgRequestPVPReady();
        NetManager.SendMsg(MsgRequestPVPReady);
    }

    /// <summary>
    /// 取消匹配(队长发送)
    /// </summary>
    public void MsgRequestPVPCancelReady()
    {
        // Same leader-only rule as MsgRequestPVPReady, with its own tip text.
        if (!isTeamLeader)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002077));
            return;
        }
        MsgRequestPVPCancelReady MsgRequestPVPCancelReady = new MsgRequestPVPCancelReady();
        NetManager.SendMsg(MsgRequestPVPCancelReady);
    }

    public void MsgRequestPVPProcess(float process)
    {
        MsgRequestPVPProcess MsgRequestPVPProcess = new MsgRequestPVPProcess();
        // Progress in the 0–1 range is sent as a truncated percentage; for example, 0.456 becomes
        // 45.
        MsgRequestPVPProcess.process = (int)(process * 100f);
        NetManager.SendMsg(MsgRequestPVPProcess);
    }

    public void MsgRequestPVPLeaveTeam()
    {
        MsgRequestPVPLeaveTeam MsgRequestPVPLeaveTeam = new MsgRequestPVPLeaveTeam();
        NetManager.SendMsg(MsgRequestPVPLeaveTeam);
    }
    
    /// <summary>
    /// Realtime of the last publish sent, in seconds since startup; 0 until the first send.
    /// </summary>
    private float lastTime;

    public void MsgRequestPVPPublish()
    {
        // Sending needs more than 10 seconds since the last send. For example, after a send at
        // 100.0, a call at 110.0 is still refused (110 >= 110), and a call at 110.1 goes through.
        if (lastTime + 10 >= Time.realtimeSinceStartup)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1002078));
            return;
        }
        lastTime = Time.realtimeSinceStartup;
        MsgRequestPVPPublish msg = new MsgRequestPVPPublish();
        NetManager.SendMsg(msg);
    }

    public void MsgRequestPVPDailyAwardInfo()
    {
        MsgRequestPVPDailyAwardInfo msg = new MsgRequestPVPDailyAwardInfo();
        NetManager.SendMsg(msg);
    }
    
    public void MsgRequestPVPDailyAward()
    {
        MsgRequestPVPDailyAward msg = new MsgRequestPVPDailyAward();
        NetManager.SendMsg(msg);
    }
    
    private void MsgResponsePVPDailyAwardInfo(Msg msg, BaseConnector connector)
    {
        var data = msg as MsgResponsePVPDailyAwardInfo;
        dailyCount = data.daily_count;
        // Only 1 counts as claimed; any other value gives false.
        hasGetAward = data.get_award==1 ? true : false;
        EventManager.Send(EventEnum.OnPVPAwardInfoUpdate);
    }

    public void OnMsgRequestEnterPVPWaitMap()
    {
        MsgRequestEnterPVPWaitMap msg=new MsgRequestEnterPVPWaitMap(); 
        NetManager.SendMsg(msg);
    }

    public void OnMsgRequestLeavePvPFightMap()
    {
        MsgRequestLeavePvPFightMap msg=new MsgRequestLeavePvPFightMap();
        NetManager.SendMsg(msg);
    }
}
