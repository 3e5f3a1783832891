/*
 * Keeps the client-side state of the hunt war activity and exchanges its network messages with the
 * server. Init registers a private handler for each server response with MsgRouter; the public
 * MsgRequest methods build a request and send it through NetManager. Handlers overwrite the stored
 * response objects, such as score lists, camp lists, scene info and team list, and then raise an
 * EventManager event so views can read the new data. The activity callbacks and the battleState
 * getter turn the state of activities 131 and 132 into a phase and keep startTime current. Static
 * helpers pick colors for roles in the hunt scene and on its UI.
 */
using System;
using UnityEngine;
using ProtoBuf.Net;
using game_common.net_msg;
using System.Text;

public class HunteModel : ModelBase, IGameAcivityHandler
{
    #region data
    /** 我方玩家总积分信息 */
    public MsgResponseGetHuntWarCampPlayerScoreTopList playerScoreTopList;
    /** 我方公会总积分信息 */
    public MsgResponseGetHuntWarCampGuildScoreTopList guildScoreTopList;
    /** 双方公会阵营信息 */
    public MsgResponseGetHuntWarCampGuildList campList;
    /// <summary>
    /// Replaced by each defense team list response, which then raises ReceiveHunteDefendList.
    /// </summary>
    public MsgResponseGetPatronSaintDefenseTeamList defendList;
    /// <summary>
    /// Replaced by each team list response; when the player is in a team it is sorted so that team
    /// comes first.
    /// </summary>
    public MsgResponseHuntWarTeamList teamList;
    /** 战斗场景相关信息 */
    public MsgSyncHuntWarSceneInfo sceneInfo;
    /** 活动结束时间 */
    public int startTime = 0;
    /** 免费回魂cd时间 */
    public int freeSpiritTime = 0;
    /** 免费回魂状态 */
    public HunteFreeSpiritState freeSpiritState
    {
        // Derived on each read from freeSpiritTime, which only the free-revive time response sets.
        get
        {
            // Zero is the initial value and means no free-revive time has been received yet.
            if (freeSpiritTime == 0)
            {
                return HunteFreeSpiritState.NotOpen;
            }
            // Util.HasPass compares the current server seconds with freeSpiritTime and decides
            // between CanOpen and Waitting.
            return Util.HasPass(ServerTime.seconds, freeSpiritTime) ? HunteFreeSpiritState.CanOpen : HunteFreeSpiritState.Waitting;
        }
    }


    /// <summary>
    /// Fills the player, guild and camp lists with generated entries without any server traffic.
    /// Only the camp list raises its event here.
    /// </summary>
    public void TestEnterData()
    {

        playerScoreTopList = new MsgResponseGetHuntWarCampPlayerScoreTopList();
        playerScoreTopList.list = new System.Collections.Generic.List<SyncPlayerHuntWarInfo>();
        // Builds 100 player entries. For i = 3 this gives score 900, combat 750, kill_monster_num
        // 3 + 96 = 99 and kill_player_num 3 + 126 = 129.
        for (int i = 0; i < 100; i++)
        {
            SyncPlayerHuntWarInfo syncData = new SyncPlayerHuntWarInfo();
            syncData.player_id = i;
            syncData.player_name = LanguageManager.GetWord(1001179) + i;
            syncData.score = i * 300;
            syncData.combat = i * 250;
            syncData.kill_monster_num = i + 32 * i;
            syncData.kill_player_num = i + 42 * i;
            playerScoreTopList.list.Add(syncData);
        }

        guildScoreTopList = new MsgResponseGetHuntWarCampGuildScoreTopList();
        guildScoreTopList.list = new System.Collections.Generic.List<SyncGuildHuntWarInfo>();
        // Builds 50 guild entries using the same score and kill formulas as the player entries,
        // with capability in place of combat.
        for (int i = 0; i < 50; i++)
        {
            SyncGuildHuntWarInfo syncData = new SyncGuildHuntWarInfo();
            syncData.guild_name = LanguageManager.GetWord(1001179) + i;
            syncData.score = i * 300;
            syncData.capability = i * 250;
            syncData.kill_monster_num = i + 32 * i;
            syncData.kill_player_num = i + 42 * i;
            guildScoreTopList.list.Add(syncData);
        }
        campList = new MsgResponseGetHuntWarCampGuildList();
        campList.blue_guild_list = new System.Collections.Generic.List<SyncGuildCapabilityInfo>();
        campList.red_guild_list = new System.Collections.Generic.List<SyncGuildCapabilityInfo>();
        // Each pass adds one blue and one red guild, so both lists end with 50 entries. Red names
        // carry the suffix i * 2, for example 0, 2, 4.
        for (int i = 0; i < 50; i++)
        {
            SyncGuildCapabilityInfo syncDataA = new SyncGuildCapabilityInfo();
            SyncGuildCapabilityInfo syncDataB = new SyncGuildCapabilityInfo();
            syncDataA.guild_name = LanguageManager.GetWord(1001180) + i;
            syncDataA.capability = i * 400;
            syncDataB.guild_name = LanguageManager.GetWord(1001181) + i * 2;
            syncDataB.capability = i * 300;
            campList.blue_guild_list.Add(syncDataA);
            campList.red_guild_list.Add(syncDataB);
        }
        EventManager.Send(EventEnum.ReceiveHunteCampList);
    }

    #endregion


    /// <summary>
    /// Only these registrations connect the private response handlers below to incoming messages.
    /// The free-revive time response is registered as MsgResponseBuyHuntWarHpTime, and both
    /// overloads of the server reward box request share one response handler.
    /// </summary>
    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseAttackPatronSaint>(MsgResponseAttackPatronSaint);
        MsgRouter.instance.AddMsgListener<MsgResponseProtectPatronSaint>(MsgResponseProtectPatronSaint);
        MsgRouter.instance.AddMsgListener<MsgResponseAttackHunter>(MsgResponseAttackHunter);
        MsgRouter.instance.AddMsgListener<MsgResponseGetJoinHuntWarCondi>(MsgResponseGetJoinHuntWarCondi);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyHuntWarJoinCondi>(MsgResponseBuyHuntWarJoinCondi);
        MsgRouter.instance.AddMsgListener<MsgResponseSelectHuntWarJob>(MsgResponseSelectHuntWarJob);
        MsgRouter.instance.AddMsgListener<MsgResponseAttackHuntWarFieldMonster>(MsgResponseAttackHuntWarFieldMonster);
        MsgRouter.instance.AddMsgListener<MsgSyncHuntWarSceneInfo>(MsgSyncHuntWarSceneInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseGetHuntWarCampPlayerScoreTopList>(MsgResponseGetHuntWarCampPlayerScoreTopList);
        MsgRouter.instance.AddMsgListener<MsgResponseGetHuntWarCampGuildScoreTopList>(MsgResponseGetHuntWarCampGuildScoreTopList);
        MsgRouter.instance.AddMsgListener<MsgResponseGetHuntWarCampGuildList>(MsgResponseGetHuntWarCampGuildList);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenHuntWarRewardBox>(MsgResponseOpenHuntWarRewardBox);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyHuntWarHp>(MsgResponseBuyHuntWarHp);
        MsgRouter.instance.AddMsgListener<MsgResponseGetPatronSaintDefenseTeamList>(MsgResponseGetPatronSaintDefenseTeamList);
        MsgRouter.instance.AddMsgListener<MsgResponseLeaveDefenseMatch>(MsgResponseLeaveDefenseMatch);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyHuntWarHpTime>(MsgResponseBuyHuntWarHpTime);
        MsgRouter.instance.AddMsgListener<MsgResponseDtsBuyHuntWarHp>(MsgResponseDtsBuyHuntWarHp);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyHuntWarToken>(MsgResponseBuyHuntWarToken);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenHuntWarServerRewardBox>(MsgResponseOpenHuntWarServerRewardBox);
        MsgRouter.instance.AddMsgListener<MsgResponseBatchApplyHuntWarTeam>(MsgResponseBatchApplyHuntWarTeam);
        MsgRouter.instance.AddMsgListener<MsgResponseHuntWarTeamList>(MsgResponseHuntWarTeamList);
        MsgRouter.instance.AddMsgListener<MsgResponseRefreshServerHuntWarBox>(MsgResponseRefreshServerHuntWarBox);
        MsgRouter.instance.AddMsgListener<MsgNoticeTeamerOpenBuyHuntWarHp>(MsgNoticeTeamerOpenBuyHuntWarHp);
    }

    /** 获取战斗场景内元素颜色 */
    public static Color GetColorByState(RolePlayerBase player)
    {
        // The player's own role is checked first, so it is always yellow whatever its camp or
        // cooldown.
        if (player is RoleSelf)
        {
            return GlobalDefine.YELLOW_COLOR;
        }
        RoleBaseData data = player.RoleBaseData;
        if (data is RolePlayerBaseData)
        {
            // A player in the Ob job, a player in the guild battle fight cooldown, or a
            // RolePlayerBody gets the cooldown color before any camp check.
            if ((data as RolePlayerBaseData).huntejob == HuntJobType.Ob
                || GuildBattleModel.CheckIsInFightCd(data._id) || player is RolePlayerBody)
            {
                return GlobalDefine.Guild_Battle_CD_Color;
            }
            else if (!player.IsSameCamp(RoleControl.MainRole))
            {
                return GlobalDefine.Guild_Battle_Enemy_Color;
            }
            return GlobalDefine.Other_player_COLOR;
        }
        // Roles that are not players skip the Ob job and body checks but keep the
        // cooldown-then-camp order.
        if (GuildBattleModel.CheckIsInFightCd(data._id))
        {
            return GlobalDefine.Guild_Battle_CD_Color;
        }
        if (!player.IsSameCamp(RoleControl.MainRole))
        {
            return GlobalDefine.Guild_Battle_Enemy_Color;
        }
        return GlobalDefine.Other_player_COLOR;
    }

    /** 获取战斗场景内元素颜色 */
    public static Color GetColorByStateOnUI(RolePlayerBase player)
    {
        if (player is RoleSelf)
        {
            return GlobalDefine.YELLOW_COLOR;
        }
        RoleBaseData data = player.RoleBaseData;
        // Unlike GetColorByState, camp is checked first here, so a same-camp role never shows the
        // cooldown color on the UI.
        if (!player.IsSameCamp(RoleControl.MainRole))
        {
            if (!GuildBattleModel.CheckIsInFightCd(data._id))
            {
                return GlobalDefine.Guild_Battle_Enemy_Color_UI;
            }
            return GlobalDefine.Guild_Battle_CD_Color;
        }
        return GlobalDefine.Guild_Battle_Other_Player;
    }

    /** 获取玩家血条颜色 */
    public static Color GetHunteSceneBloodColor(RoleBaseData data)
    {
        // The role is looked up by the id in the data, so the color follows the live role object
        // rather than the data passed in.
        RoleBase rb = ControlManager.Get<RoleControl>().GetRole<RoleBase>(data._id);
        if (rb != null)
        {
            if (rb is RolePlayerBase)
            {
                // Each of the three jobs maps to its own bar color. Any other job, such as None or
                // Ob, falls through to the team color at the end.
                HuntJobType type = (rb as RolePlayerBase).RoleBaseData.huntejob;
                if (type == HuntJobType.Rush)
                {
                    return GlobalDefine.COLOR_ENERGY_HP;
                }
                else if (type == HuntJobType.Guerrilla)
                {
                    return GlobalDefine.COLOR_MY_HP;
                }
                else if (type == HuntJobType.Logistics)
                {
                    return GlobalDefine.COLOR_TEAM_HP;
                }
            }
            else if (rb is RoleCountryMonster)
            {
                if (RoleControl.MainRole.IsSameCamp(rb))
                {
                    return GlobalDefine.COLOR_TEAM_HP;
                }
                return GlobalDefine.COLOR_ENERGY_HP;
            }
        }
        // Also reached when no role with this id exists, or when the role is neither a player nor
        // a country monster.
        return GlobalDefine.COLOR_TEAM_HP;
    }

    #region 活动相关功能
    /** 当前活动状态 */
    public HunteActivityState battleState
    {
        // Activity 131 is tested before 132, so the state is Ready if both are enabled.
        get
        {
            GameActivityManager activity = ModelManager.Get<GameActivityManager>();
            if (activity.IsEnabled(131))
            {
                ActivityInfo activityInfo = activity.GetActivityInfo(131);
                // The getter writes startTime as a side effect, so reading battleState while 131
                // is enabled refreshes it from close_time.
                startTime = activityInfo.close_time;
                return HunteActivityState.Ready;
            }
            else if (activity.IsEnabled(132))
            {
                return HunteActivityState.Fight;
            }
            return HunteActivityState.NotOpen;
        }
    }
    #endregion

    /** 活动开启的时候，客户端需要做的处理 */
    public void OnEnableAcivityPlay(ConfigGameactivity cfgActivity, ActivityInfo actyinfo)
    {
        // Reset first, so enabling any activity other than 131 leaves startTime at 0. Activities
        // other than 131 and 132 raise no event.
        startTime = 0;
        if (cfgActivity.ActivityId == 131)
        {
            startTime = actyinfo.close_time;
            EventManager.Send(EventEnum.ReceiveHunteActivityStateChange);
        }
        else if (cfgActivity.ActivityId == 132)
        {
            EventManager.Send(EventEnum.ReceiveHunteActivityStateChange);
        }
    }

    /** 活动结尾的时候，客户端需要做的处理 */
    public void OnDisableAcivityPlay(ConfigGameactivity cfgActivity)
    {
        // When activity 132 ends, the player score list is requested so the final ranking arrives
        // through the normal score list response.
        if (cfgActivity.ActivityId == 132)
        {
            MsgRequestGetHuntWarCampPlayerScoreTopList();
        }
    }

    /// <summary>
    /// 圣火怪物发动攻击的请求
    /// </summary>
    /// <param name="uid"></param>
    public void MsgRequestAttackPatronSaint(uint uid, int playerId)
    {
        // The request carries both the target monster uid and the id of the team leader passed by
        // the caller.
        MsgRequestAttackPatronSaint req = new MsgRequestAttackPatronSaint();
        req.monster_uid = uid;
        req.team_leader_player_id = playerId;
        NetManager.SendMsg(req);
    }

    private void MsgResponseAttackPatronSaint(Msg msg, BaseConnector connector)
    {
        MsgResponseAttackPatronSaint response = msg as MsgResponseAttackPatronSaint;
        // In this handler result 0 raises AttackTower. Several handlers below instead treat result
        // 1 as the case that acts.
        if (response.result == 0)
        {
            EventManager.Send(EventEnum.AttackTower);
        }
    }

    /// <summary>
    /// 守护圣火怪物的协议
    /// </summary>
    /// <param name="uid"></param>
    public void MsgRequestProtectPatronSaint(uint uid)
    {
        MsgRequestProtectPatronSaint req = new MsgRequestProtectPatronSaint();
        req.monster_uid = uid;
        NetManager.SendMsg(req);
    }

    private void MsgResponseProtectPatronSaint(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 发动攻击玩家的请求
    /// </summary>
    /// <param name="playerId"></param>
    public void MsgRequestAttackHunter(uint playerId)
    {
        MsgRequestAttackHunter req = new MsgRequestAttackHunter();
        req.attacked_player_id = playerId;
        NetManager.SendMsg(req);
    }

    private void MsgResponseAttackHunter(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 进入狩猎场的协议请求
    /// </summary>
    public void MsgEnterHuntWarScene()
    {
        MsgEnterHuntWarScene req = new MsgEnterHuntWarScene();
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 请求进入条件检查
    /// </summary>
    public void MsgRequestGetJoinHuntWarCondi()
    {
        MsgRequestGetJoinHuntWarCondi req = new MsgRequestGetJoinHuntWarCondi();
        NetManager.SendMsg(req);
    }

    private void MsgResponseGetJoinHuntWarCondi(Msg msg, BaseConnector connector)
    {
        MsgResponseGetJoinHuntWarCondi response = msg as MsgResponseGetJoinHuntWarCondi;
        //如果不满足进入条件
        bool hasCondition = response.has_condi == 1;
        if (!hasCondition)
        {
            bool isInTeam = ModelManager.Get<TeamModel>().IsInTeam();
            var list = response.not_has_condi_player_list;
            // The cost scales with the number of players who do not meet the conditions. For
            // example, a constant value of 50 with 3 such players gives 150. The product is cast
            // to int.
            int cost = (int)ConfigManager.GetConfig<ConfigConstconfig>(19301)
                .ConstValue * list.Count;
            // In a team, the prompt names the players who lack the condition. Outside a team, it
            // shows only the cost.
            if (isInTeam)
            {
                StringBuilder playerName = new StringBuilder();
                for (int i = 0, iMax = list.Count; i < iMax; ++i)
                {
                    playerName.Append(list[i].player_name);
                    // A comma goes only between names, so the players A, B and C become "A,B,C"
                    // with no trailing comma.
                    if (i < list.Count - 1)
                    {
                        playerName.Append(",");
                    }
                }
                string title = LanguageManager.GetWord(1000042);
                string desc = string.Format(LanguageManager.GetWord(14476), playerName.ToString(), cost);
                WndCommonConfirm.ShowConfirm(title, desc, delegate () {
                    // On confirm, the same list from the response is sent back as the purchase
                    // request. Cancelling sends nothing.
                    MsgRequestBuyHuntWarJoinCondi(list);
                }, null);
            }
            else
            {
                string title = LanguageManager.GetWord(1000042);
                string desc = string.Format(LanguageManager.GetWord(14418), cost);
                WndCommonConfirm.ShowConfirm(title, desc, delegate () {
                    MsgRequestBuyHuntWarJoinCondi(list);
                }, null);
            }
            // Returning here keeps the job check and scene entry from running while the purchase
            // is still pending.
            return;
        }
        //满足进入条件
        if (RoleControl.SelfData != null)
        {
            HuntJobType jobType = RoleControl.SelfData.huntejob;
            // A player with no hunt job must choose one first. Otherwise the enter-scene request
            // is sent straight away. The entrance window closes in both cases.
            if (jobType == HuntJobType.None)
            {
                ViewManager.Get<WndHunteSelectJob>().IsVisible = true;
            }
            else
            {
                MsgEnterHuntWarScene();
            }
            ViewManager.Get<WndMobaEntrance>().IsVisible = false;
        }
    }

    /// <summary>
    /// 花钱请求进入玩家
    /// </summary>
    public void MsgRequestBuyHuntWarJoinCondi(System.Collections.Generic.List<SyncHuntWarCondiPlayerInfo> list)
    {
        MsgRequestBuyHuntWarJoinCondi req = new MsgRequestBuyHuntWarJoinCondi();
        // The list is assigned to the request as given, usually the one taken from the entry
        // condition response.
        req.not_has_condi_player_list = list;
        NetManager.SendMsg(req);
    }

    private void MsgResponseBuyHuntWarJoinCondi(Msg msg, BaseConnector connector)
    {
        MsgResponseBuyHuntWarJoinCondi response = msg as MsgResponseBuyHuntWarJoinCondi;
        //如果购买成功
        if (response.result == 1)
        {
            ViewManager.Get<WndHunteSelectJob>().IsVisible = true;
        }
    }

    /// <summary>
    /// 请求选择职业
    /// </summary>
    public void MsgRequestSelectHuntWarJob(HuntJobType type)
    {
        MsgRequestSelectHuntWarJob req = new MsgRequestSelectHuntWarJob();
        req.job_type = (int)type;
        NetManager.SendMsg(req);
    }

    private void MsgResponseSelectHuntWarJob(Msg msg, BaseConnector connector)
    {
        MsgResponseSelectHuntWarJob response = msg as MsgResponseSelectHuntWarJob;
        //如果选角成功
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001182));
            ViewManager.Get<WndMobaEntrance>().IsVisible = false;
        }
    }

    /// <summary>
    /// 攻击野外buff生成器的请求
    /// </summary>
    /// <param name="uid"></param>
    public void MsgRequestAttackHuntWarFieldMonster(uint uid)
    {
        MsgRequestAttackHuntWarFieldMonster req = new MsgRequestAttackHuntWarFieldMonster();
        req.monster_uid = uid;
        NetManager.SendMsg(req);
    }

    private void MsgResponseAttackHuntWarFieldMonster(Msg msg, BaseConnector connector)
    {
    }

    private void MsgSyncHuntWarSceneInfo(Msg msg, BaseConnector connector)
    {
        MsgSyncHuntWarSceneInfo info = msg as MsgSyncHuntWarSceneInfo;
        // The whole sync message replaces the previous scene info. It is not merged.
        sceneInfo = info;
        // A non-zero win_camp triggers a request for the player ranking. The request is
        // asynchronous, so listeners of OnHunteSceneInfoUpdate still see the old ranking when this
        // event fires.
        if (sceneInfo.win_camp != 0)
        {
            MsgRequestGetHuntWarCampPlayerScoreTopList();
        }
        EventManager.Send(EventEnum.OnHunteSceneInfoUpdate);
    }

    /// <summary>
    /// 请求玩家积分排行
    /// </summary>
    public void MsgRequestGetHuntWarCampPlayerScoreTopList()
    {
        MsgRequestGetHuntWarCampPlayerScoreTopList req = new MsgRequestGetHuntWarCampPlayerScoreTopList();
        NetManager.SendMsg(req);
    }

    private void MsgResponseGetHuntWarCampPlayerScoreTopList(Msg msg, BaseConnector connector)
    {
        MsgResponseGetHuntWarCampPlayerScoreTopList response = msg as MsgResponseGetHuntWarCampPlayerScoreTopList;
        // The response replaces the stored list, and playerTopInfo is updated from it before the
        // event, so listeners see both in step.
        playerScoreTopList = response;
        playerTopInfo.Update(playerScoreTopList);
        EventManager.Send(EventEnum.ReceiveHuntePlayerScoreList);
    }
    /// <summary>
    /// Created with the model, so the score response handler can update it without a null check.
    /// </summary>
    public PlayerScoreTopData playerTopInfo = new PlayerScoreTopData();
    

    /// <summary>
    /// 请求公会积分
    /// </summary>
    public void MsgRequestGetHuntWarCampGuildScoreTopList()
    {
        MsgRequestGetHuntWarCampGuildScoreTopList req = new MsgRequestGetHuntWarCampGuildScoreTopList();
        NetManager.SendMsg(req);
    }

    private void MsgResponseGetHuntWarCampGuildScoreTopList(Msg msg, BaseConnector connector)
    {
        MsgResponseGetHuntWarCampGuildScoreTopList response = msg as MsgResponseGetHuntWarCampGuildScoreTopList;
        // The guild ranking is replaced whole, and ReceiveHunteGuildScoreList is raised.
        guildScoreTopList = response;
        EventManager.Send(EventEnum.ReceiveHunteGuildScoreList);
    }

    /// <summary>
    /// 请求场中的双方公会数据
    /// </summary>
    public void MsgRequestGetHuntWarCampGuildList()
    {
        MsgRequestGetHuntWarCampGuildList req = new MsgRequestGetHuntWarCampGuildList();
        NetManager.SendMsg(req);
    }

    private void MsgResponseGetHuntWarCampGuildList(Msg msg, BaseConnector connector)
    {
        MsgResponseGetHuntWarCampGuildList response = msg as MsgResponseGetHuntWarCampGuildList;
        // The camp list is replaced whole, and ReceiveHunteCampList is raised; TestEnterData
        // raises the same event.
        campList = response;
        EventManager.Send(EventEnum.ReceiveHunteCampList);
    }

    /// <summary>
    /// 打开胜利方战利品箱子
    /// </summary>
    /// <param name="uid"></param>
    public void MsgRequestOpenHuntWarRewardBox(uint uid)
    {
        MsgRequestOpenHuntWarRewardBox req = new MsgRequestOpenHuntWarRewardBox();
        req.inter_uid = uid;
        NetManager.SendMsg(req);
    }

    private void MsgResponseOpenHuntWarRewardBox(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 购买免费回魂，钻石回魂，道具回魂
    /// </summary>
    /// <param name="_type"></param>
    public void MsgRequestBuyHuntWarHp(HunteCostType _type)
    {
        MsgRequestBuyHuntWarHp req = new MsgRequestBuyHuntWarHp();
        // The revive type is sent as its int value.
        req.type = (int)_type;
        NetManager.SendMsg(req);
    }

    private void MsgResponseBuyHuntWarHp(Msg msg, BaseConnector connector)
    {
        MsgResponseBuyHuntWarHp response = msg as MsgResponseBuyHuntWarHp;
        // Zero or negative results do nothing, not even the free-revive time refresh.
        if (response.result > 0)
        {
            // Results 1 and 2 have their own tips, 5 shows none, and every other positive value
            // shows the general tip.
            switch (response.result)
            {
                case 1:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001183));
                    break;
                case 2:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001184));
                    break;
                case 5:
                    break;
                default:
                    QuickTips.ShowMsg(LanguageManager.GetWord(1001185));
                    break;
            }
            // Every positive result requests the free-revive time again, and its response updates
            // freeSpiritTime and raises ReceiveHunteFreeSpiritCd.
            MsgRequestFreeBuyHuntWarHpTime();
        }
    }

    /// <summary>
    /// 请求圣火怪物的防守队伍详情
    /// </summary>
    /// <param name="uid"></param>
    public void MsgRequestGetPatronSaintDefenseTeamList(uint uid)
    {
        MsgRequestGetPatronSaintDefenseTeamList req = new MsgRequestGetPatronSaintDefenseTeamList();
        req.monster_uid = uid;
        NetManager.SendMsg(req);

    }
    private void MsgResponseGetPatronSaintDefenseTeamList(Msg msg, BaseConnector connector)
    {
        MsgResponseGetPatronSaintDefenseTeamList response = msg as MsgResponseGetPatronSaintDefenseTeamList;
        defendList = response;
        EventManager.Send(EventEnum.ReceiveHunteDefendList);
    }

    /// <summary>
    /// 圣火保卫战中退出防守状态
    /// </summary>
    public void MsgRequestLeaveDefenseMatch()
    {
        MsgRequestLeaveDefenseMatch req = new MsgRequestLeaveDefenseMatch();
        NetManager.SendMsg(req);
    }

    private void MsgResponseLeaveDefenseMatch(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 免费购买回魂
    /// </summary>
    public void MsgRequestFreeBuyHuntWarHpTime()
    {
        MsgRequestFreeBuyHuntWarHpTime req = new MsgRequestFreeBuyHuntWarHpTime();
        NetManager.SendMsg(req);
    }

    private void MsgResponseBuyHuntWarHpTime(Msg msg, BaseConnector connector)
    {
        MsgResponseBuyHuntWarHpTime response = msg as MsgResponseBuyHuntWarHpTime;
        // This is the only place freeSpiritTime changes, and freeSpiritState reads it.
        freeSpiritTime = response.time;
        EventManager.Send(EventEnum.ReceiveHunteFreeSpiritCd);
    }

    /// <summary>
    /// 使用药品复活后返回药剩余次数
    /// </summary>
    private void MsgResponseDtsBuyHuntWarHp(Msg msg, BaseConnector connector)
    {
        MsgResponseDtsBuyHuntWarHp response = msg as MsgResponseDtsBuyHuntWarHp;
        // The remaining count is not stored on the model. It travels only as the event argument.
        EventManager.Send(EventEnum.ReceiveHunteMedicineLeft, response.remain_dts);
    }

    /// <summary>
    /// 透支钻石买token
    /// </summary>
    public void MsgRequestBuyHuntWarToken()
    {
        MsgRequestBuyHuntWarToken req = new MsgRequestBuyHuntWarToken();
        NetManager.SendMsg(req);
    }

    private void MsgResponseBuyHuntWarToken(Msg msg, BaseConnector connector)
    {
        MsgResponseBuyHuntWarToken response = msg as MsgResponseBuyHuntWarToken;
        // Only result 1 shows the success tip. Other results are silent.
        if (response.result == 1)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001186));
        }
    }

    /// <summary>
    /// 请求领取公会活动的积分奖励
    /// </summary>
    public void MsgRequestOpenHuntWarServerRewardBox()
    {
        MsgRequestOpenHuntWarServerRewardBox req = new MsgRequestOpenHuntWarServerRewardBox();
        NetManager.SendMsg(req);
    }

    private void MsgResponseOpenHuntWarServerRewardBox(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 请求一键申请所有队伍
    /// </summary>
    public void MsgRequestBatchApplyHuntWarTeam()
    {
        MsgRequestBatchApplyHuntWarTeam req = new MsgRequestBatchApplyHuntWarTeam();
        NetManager.SendMsg(req);
    }

    private void MsgResponseBatchApplyHuntWarTeam(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 请求本人的队伍
    /// </summary>
    public void MsgRequestHuntWarTeamList()
    {
        MsgRequestHuntWarTeamList req = new MsgRequestHuntWarTeamList();
        NetManager.SendMsg(req);
    }

    private void MsgResponseHuntWarTeamList(Msg msg, BaseConnector connector)
    {
        MsgResponseHuntWarTeamList response = msg as MsgResponseHuntWarTeamList;
        teamList = response;
        // Sorting runs before the event, so listeners receive the list already ordered.
        SortTeamList();
        EventManager.Send(EventEnum.ReceiveHunteTeamList);
    }


    private void SortTeamList()
    {
        // Outside a team the server order is kept as received.
        if (!ModelManager.Get<TeamModel>().IsInTeam())
        {
            return;
        }
        var list = teamList.team_list;
        // List.Sort is not stable, so the order among teams other than the player's own may
        // change.
        list.Sort(Sort);
    }


    /// <summary>
    /// Puts the player's own team ahead of every other team and treats all other pairs as equal.
    /// For example, ids [5, 9, 2] with team id 9 start with 9.
    /// </summary>
    private int Sort(HuntWarTeamInfo a, HuntWarTeamInfo b)
    {
        var myTeamId = ModelManager.Get<TeamModel>().teamId;
        if (a.team_id == myTeamId && b.team_id != myTeamId)
        {
            return -1;
        }
        if (b.team_id == myTeamId && a.team_id != myTeamId)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 圣火宝箱的刷新时间到了
    /// </summary>
    public void MsgRequestRefreshServerHuntWarBox()
    {
        MsgRequestRefreshServerHuntWarBox req = new MsgRequestRefreshServerHuntWarBox();
        NetManager.SendMsg(req);
    }

    private void MsgResponseRefreshServerHuntWarBox(Msg msg, BaseConnector connector)
    {

    }

    /// <summary>
    /// 打开圣火宝箱
    /// </summary>
    /// <param name="id"></param>
    public void MsgRequestOpenHuntWarServerRewardBox(uint id)
    {
        // This overload carries a box uid. Its response goes to the same handler as the overload
        // without parameters.
        MsgRequestOpenHuntWarServerRewardBox req = new MsgRequestOpenHuntWarServerRewardBox();
        req.inter_uid = id;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 队长发起使用药将npc话费
    /// </summary>
    public void MsgRequesetLeaderOpenBuyHuntWarHp(int npcId)
    {
        MsgRequesetLeaderOpenBuyHuntWarHp req = new MsgRequesetLeaderOpenBuyHuntWarHp();
        // The npc id sent here comes back in the notice handled by
        // MsgNoticeTeamerOpenBuyHuntWarHp.
        req.npc_id = npcId;
        NetManager.SendMsg(req);
    }

    /// <summary>
    /// 队长通知使用药npc话费
    /// </summary>
    private void MsgNoticeTeamerOpenBuyHuntWarHp(Msg msg, BaseConnector connector)
    {
        MsgNoticeTeamerOpenBuyHuntWarHp req = msg as MsgNoticeTeamerOpenBuyHuntWarHp;
        // The notice is ignored outside the hunt scene. Inside it, the npc is found by template id
        // and its talk view is opened.
        if (SceneControl.IsInHunteScene)
        {
            RoleNpc rn = ControlManager.Get<RoleControl>().GetNpcByTemplateId(req.npc_id);
            ViewManager.Get<WndNpcTalk>().OpenView(rn);
        }
    }

}
