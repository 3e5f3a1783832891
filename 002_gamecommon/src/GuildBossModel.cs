/*
 * Holds the client state for the guild boss and the new-year boss: hit points, level, rank list,
 * remaining calls, and the destroy, start and star-stage times that the boss window reads.
 * Requests go out through NetManager, and the handlers registered in Init write replies into
 * fields and raise events such as OnGuildBossStateChange, OnGuildBossBloodChange and
 * OnGuildBossRankDataChange. bossType decides whether rank and hp requests use the guild or the
 * new-year messages, so it must be set before those requests are made. The first scene load
 * requests the boss state, and that reply in turn requests the call count.
 */
using game_common.net_msg;
using ProtoBuf.Net;
using System.Collections.Generic;
using BRIBETEC.Linq;

public class GuildBossModel : ModelBase
{
    public static int NPC_GUILD_MANAGER = 1000;
    public static int NPC_GUILD_BOSS = 902;
    public static int NPC_GUILD_CHUANGONG = 1012;
    public static int NPC_GOUHUO = 1013;
    /// <summary>
    /// Chooses the guild or new-year messages in RequestBossRank and RequestBossHp; any other value
    /// sends nothing.
    /// </summary>
    public BossType bossType;

    /// <summary>
    /// True only when the state reply said a boss exists and daily activity 17 is inside its time
    /// window, so it becomes false outside that window without any new message.
    /// </summary>
    public bool HasCalledBoss
    {
        get { return _hasCalledBoss && ModelManager.Get<DailyActivitesModel>().IsInActivityTime(17); }
    }

    public GuildBossRankData RankData;
    public GuildBossState State;
    private bool _hasCalledBoss = false; 
    public bool HasCalledNewYearBoss = false;
    public int bossLevel = 0;
    /// <summary>
    /// Kept from the state reply for the guild boss, because that boss's hp reply carries only the
    /// current value; the new-year hp reply overwrites it with total_hp.
    /// </summary>
    public uint bossMaxHp = 0;
    public uint bossCurHp = 0;
    private int _bossDestoryTime;

    /// <summary>
    /// The setter also moves BossInfoDamageTime to 600 seconds after the destroy time; for example,
    /// a destroy time of 10000 puts it at 10600.
    /// </summary>
    public int BossDestoryTime
    {
        get { return _bossDestoryTime; }
        set
        {
            _bossDestoryTime = value;
            BossInfoDamageTime = _bossDestoryTime + 600;
        }
    }

    /// <summary> 过了这个时间请求战斗信息浮动伤害 </summary>
    public int BossInfoDamageTime = 0;
    /// <summary> 公会boss开始时间 </summary>
    public int BossStartTime { get; private set; }

    /// <summary>
    /// Starts at 1 and is overwritten with boss_level by the state and upgrade replies; TryCallBoss
    /// and the cost lookup read config rows by this value.
    /// </summary>
    public int bossId = 1;
    /// <summary>
    /// Remaining boss calls, written only by the call-times reply.
    /// </summary>
    public int callBossLeftTimes = 0;

    /// <summary> 星级阶段表 </summary>
    public List<List<int>> BossStarStage {
        get 
        {
            if (_bossStarStage == null)
            {
                _bossStarStage = StringUtil.FormatStr2Int2D(ConfigManager.GetConfig<ConfigConstconfig>(60123).ConstList, null,',');
                BossStarStageNum = _bossStarStage.Count;

            }
            return _bossStarStage;
        }
    }
    /// <summary> 星级阶段表 </summary>
    private List<List<int>> _bossStarStage;

    /// <summary> 星级阶段数 </summary>
    public int BossStarStageNum { get; private set; }

    /// <summary>
    /// Registers every reply handler and the first-scene hook. The state, hp and rank fields stay
    /// at their defaults until those replies arrive.
    /// </summary>
    public override void Init()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseBossRank>(ResponseBossRank);
        MsgRouter.instance.AddMsgListener<MsgResponseBossHp>(ResponseBossHp);
        MsgRouter.instance.AddMsgListener<MsgResponseBossState>(ResponseBossState);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeBossAward>(ResponseTakeBossAward);
        MsgRouter.instance.AddMsgListener<MsgResponseEnterGuildBossDungeon>(ResponseEnterGuildBossDungeon);
        MsgRouter.instance.AddMsgListener<MsgResponseCallGuildBoss>(ResponseCallGuildBoss);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildBossMinFightTime>(ResponseGuildBossMinFightTime);
        MsgRouter.instance.AddMsgListener<MsgNoticeStartCallGuildBoss>(MsgNoticeStartCallGuildBoss);
        MsgRouter.instance.AddMsgListener<MsgResponseGuildBossCallTimes>(MsgResponseGuildBossCallTimes);
        MsgRouter.instance.AddMsgListener<MsgResponseUpgradeBoss>(ListenUpgradeGuildBoss);
        MsgRouter.instance.AddMsgListener<MsgNewYearBossRankResponse>(ResponseNewYearBossRank);
        MsgRouter.instance.AddMsgListener<MsgNewYearBossHpResponse>(ResponseMsgNewYearBossHp);
        MsgRouter.instance.AddMsgListener<MsgTakeNewYearBossAwardResponse>(ResponseTakeNewYearBossAward);
        MsgRouter.instance.AddMsgListener<MsgShowNewYearBossRankResponse>(ResponseShowNewYearBossRank);
        EventManager.Regist(EventEnum.firstLoadedScene, FirstEnter);
    }

    private void FirstEnter(object obj)
    {
        RequestBossState();
    }

    /// <summary>
    /// True when no boss config row has an ID greater than id, which also holds for ids past the
    /// last row.
    /// </summary>
    public bool IsMaxGuildBossId(int id)
    {
        return !ConfigManager.GetConfigs<ConfigGuildbossconfig>().Cast<ConfigGuildbossconfig>().Any(vo => vo.ID > id);
    }

    /// <summary>
    /// Only guild managers may proceed. The guild-level row and the boss row for bossId must both
    /// exist. The confirm text shows the first cost in respectnedd, and the call request is sent
    /// only when the player confirms.
    /// </summary>
    public void TryCallBoss()
    {
        bool isGuildManager = ModelManager.Get<GuildModel>().IsGuildManager;
        if (!isGuildManager)
        {
            QuickTips.ShowErrorMsg(460011);
            return;
        }
        ConfigGuildlevelconfig configLevel = ConfigManager.GetConfig<ConfigGuildlevelconfig>(ModelManager.Get<GuildModel>().selfGuildData.guild_level);
        if (configLevel == null)
        {
            Log.LogError("ConfigGuildlevelconfig表不存在ID为：" + ModelManager.Get<GuildModel>().selfGuildData.guild_level);
            return;
        }
        string text = LanguageManager.GetWord(25203);
        var configGuildBoss = ConfigManager.GetConfig<ConfigGuildbossconfig>(bossId);
        if (configGuildBoss == null)
        {
            Log.LogError("ConfigGuildbossconfig表不存在ID为：" + bossId);
            return;
        }
        text = string.Format(text,StringUtil.FormatStr2IntList(configGuildBoss.respectnedd,',')[0]);
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), text, () => { ModelManager.Get<GuildBossModel>().RequestCallGuildBoss(); });
    }

    /// <summary>
    /// Costs come from the comma list in respectnedd, indexed by the number of calls already made,
    /// and calls past the end reuse the last cost. For example, a list of 100,200,300 with callTime
    /// 5 gives 300. A missing config row gives 0.
    /// </summary>
    public int GetGuildBossCost(int id,int callTime)
    {
        var configGuildBoss = ConfigManager.GetConfig<ConfigGuildbossconfig>(id);
        if (configGuildBoss != null)
        {
            var guildBossCost = StringUtil.FormatStr2IntList(configGuildBoss.respectnedd,',');
            if (callTime >= guildBossCost.Count)
            {
                return guildBossCost.Last();
            }
            return guildBossCost[callTime];
        }
        return 0;
    }

    #region ================= GuildBossMinFightTime ======================
    public void RequestGuildBossMinFightTime()
    {
        MsgRequestGuildBossMinFightTime msg = new MsgRequestGuildBossMinFightTime();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Converts the server's fight_time into seconds left and hands that to listeners through
    /// OnGuildBossEnterCD.
    /// </summary>
    public void ResponseGuildBossMinFightTime(Msg msg, BaseConnector connector)
    {
        MsgResponseGuildBossMinFightTime msgRet = msg as MsgResponseGuildBossMinFightTime;
        int time = (int)Util.GetLeftTime(msgRet.fight_time);
        EventManager.Send(EventEnum.OnGuildBossEnterCD, time);
    }
    #endregion

    #region ================= CallGuildBoss ======================
    /// <summary>
    /// Inside a battle scene the prompt is queued as a notice whose callback opens the confirm
    /// later; outside one, the same confirm opens at once and leads to the guild boss activity.
    /// </summary>
    private void MsgNoticeStartCallGuildBoss(Msg msg, BaseConnector connector)
    {
        if (SceneControl.IsInBattleScene)
        {
            NoticeInfo info = new NoticeInfo();
            ConfigDailyactivites configDailyActivite = ConfigManager.GetConfig<ConfigDailyactivites>(17);
            info.name = configDailyActivite.Name;
            info.des = LanguageManager.GetWord(25206);
            info.callback = NoticeStartCallBoss;
            WndNotice.AddNotice(info);
        }
        else
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1001075), () => { ModelManager.Get<GuildModel>().ActivityHelper.Do(GuildActivityType.GuildBoss); });
        }
    }

    private void NoticeStartCallBoss(object obj)
    {
        WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetWord(1001075), () => { ModelManager.Get<GuildModel>().ActivityHelper.Do(GuildActivityType.GuildBoss); });// 去公会boss场景
    }

    public void RequestCallGuildBoss()
    {
        MsgRequestCallGuildBoss msg = new MsgRequestCallGuildBoss();
        NetManager.SendMsg(msg);
    }

    public void ReqEnterGuildNewYearBossDungeon()
    {
        var msg = new MsgEnterNewYearBossDungeonRequest();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// The reply carries no data used here; it shows a tip and asks the guild red point to refresh.
    /// </summary>
    private void ResponseCallGuildBoss(Msg msg, BaseConnector connector)
    {
        QuickTips.ShowMsg(25205);
        EventManager.Send(EventEnum.OnGuildRedpointUpdate);
    }
    #endregion

    #region ================= BossRank ======================
    public void RequestBossRank()
    {
        if (bossType == BossType.Guild)
        {
            MsgRequestBossRank msg = new MsgRequestBossRank();
            NetManager.SendMsg(msg);
        }
        else if (bossType == BossType.NewYear)
        {
            MsgNewYearBossRankRequest msg = new MsgNewYearBossRankRequest();
            NetManager.SendMsg(msg);
        }

    }

    public void ResponseBossRank(Msg msg, BaseConnector connector)
    {
        MsgResponseBossRank msgRet = msg as MsgResponseBossRank;
        UpdateDataGuildBoss(msgRet);
        EventManager.Send(EventEnum.OnGuildBossRankDataChange);
    }
    public void ResponseNewYearBossRank(Msg m,BaseConnector connector)
    {
        var msg = m as MsgNewYearBossRankResponse;
        UpdateDataSpringFestival(msg);
        EventManager.Send(EventEnum.OnGuildBossRankDataChange);
    }

    void UpdateDataGuildBoss(MsgResponseBossRank data)
    {
        SetRankDataList(data.rank_list);
    }

    void UpdateDataSpringFestival(MsgNewYearBossRankResponse data)
    {
        SetRankDataList(data.rank_list);
    }

    /// <summary>
    /// Reuses RankData and its list, replacing the contents with the new entries sorted by hurt,
    /// highest first.
    /// </summary>
    private void SetRankDataList(List<BossRank> list)
    {
        if (RankData == null)
        {
            RankData = new GuildBossRankData();
            RankData.rankList = new List<BossRank>();
        }
        else
        {
            RankData.rankList.Clear();
        }
        RankData.rankList.AddRange(list);
        RankData.rankList.Sort((a, b) => b.hurt.CompareTo(a.hurt));
    }
    #endregion

    #region ================= BossHp ======================
    public void RequestBossHp()
    {
        if (bossType == BossType.Guild)
        {
            MsgRequestBossHp msg = new MsgRequestBossHp();
            NetManager.SendMsg(msg);
        }
        else if (bossType == BossType.NewYear)
        {
            MsgNewYearBossHpRequest msg = new MsgNewYearBossHpRequest();
            NetManager.SendMsg(msg);
        }

    }
    /// <summary>
    /// The guild reply holds only the current hp, so the maximum stored from the state reply is
    /// passed back in unchanged.
    /// </summary>
    public void ResponseBossHp(Msg msg, BaseConnector connector)
    {
        MsgResponseBossHp msgRet = msg as MsgResponseBossHp;
        SetBossHp((uint)msgRet.cur_hp, bossMaxHp);
    }
    /// <summary>
    /// Also sets the destroy time to the current server time plus limit_time, which moves
    /// BossInfoDamageTime with it, and takes the level from the reply.
    /// </summary>
    public void ResponseMsgNewYearBossHp(Msg m,BaseConnector connector)
    {
        var msg = m as MsgNewYearBossHpResponse;
        SetBossHp((uint)msg.cur_hp, (uint)msg.total_hp);
        BossDestoryTime = Util.GetServerTime() + msg.limit_time;
        bossLevel = msg.boss_level;
    }

    void SetBossHp(uint curHp, uint maxHp)
    {
        bossCurHp = curHp;
        bossMaxHp = maxHp;
        if (bossCurHp < 0)
            bossCurHp = 0;
        EventManager.Send(EventEnum.OnGuildBossBloodChange);
    }
    #endregion

    #region ================= BossState ======================
    public void RequestBossState()
    {
        MsgRequestBossState msg = new MsgRequestBossState();
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// There is no separate state message for the new-year boss; this asks for rank and hp, and
    /// both requests depend on bossType.
    /// </summary>
    public void RequestNewYearBossState()
    {
        RequestBossRank();
        RequestBossHp();
    }

    /// <summary>
    /// State and the called flag are stored first. When boss_level is 0 the handler stops there,
    /// leaving level, hp, times, events and the call-count request untouched. Otherwise the start
    /// time is 30 minutes before the destroy time; for example, a destroy time of 5400 gives a
    /// start of 3600. The state-change event, the activity start or end event, the call-times
    /// request and the red-point update then follow in that order.
    /// </summary>
    public void ResponseBossState(Msg msg, BaseConnector connector)
    {
        MsgResponseBossState msgRet = msg as MsgResponseBossState;
        State = (GuildBossState)msgRet.state;
        _hasCalledBoss = msgRet.boss_is_exist == 1;
        bossId = msgRet.boss_level;
        if (bossId == 0)
            return;
        bossLevel = msgRet.boss_level;
        bossMaxHp = (uint)msgRet.max_hp;
        BossDestoryTime = msgRet.boss_destroy_time;
        BossStartTime = BossDestoryTime - 30*60;

        EventManager.Send(EventEnum.OnGuildBossStateChange);

        if (ModelManager.Get<DailyActivitesModel>().IsInActivityTime(17))
        {
            EventManager.Send(EventEnum.OnGuildActivityStart, GuildActivityType.GuildBoss);
        }
        else
        {
            EventManager.Send(EventEnum.OnGuildActivityEnd, GuildActivityType.GuildBoss);
        }

        MsgRequestGuildBossCallTimes();
        EventManager.Send(EventEnum.OnGuildRedpointUpdate);
    }
    #endregion
    #region ================= TakeBossAward ======================
    /// <summary> 公会boss领取击杀奖励 </summary>
    /// <param name="uid">伤害奖励或者排名奖励的uid</param>
    /// <param name="tempId">奖励key</param>
    public void RequestTakeBossAward(uint uid, int tempId)
    {
        MsgRequestTakeBossAward msg = new MsgRequestTakeBossAward
        {
            iteruid = uid,
            inter_id = tempId
        };
        NetManager.SendMsg(msg);
    }

    private void ResponseTakeBossAward(Msg msg, BaseConnector connector)
    {
        MsgResponseTakeBossAward msgRet = msg as MsgResponseTakeBossAward;
        // Only a result of 1 forwards the item uid and key to RoleModel; other results are
        // dropped.
        if (msgRet.result == 1)
        {
            ModelManager.Get<RoleModel>().OnMsgRequestInterOpen(msgRet.iteruid, msgRet.inter_id);
        }
    }

    public void ReqTakeNewYearBossAward(uint uid, int tempId)
    {
        MsgTakeNewYearBossAwardRequest msg = new MsgTakeNewYearBossAwardRequest
        {
            iteruid = uid,
            inter_id = tempId
        };
        NetManager.SendMsg(msg);
    }
    private void ResponseTakeNewYearBossAward(Msg m, BaseConnector connector)
    {
        var msgRet = m as MsgTakeNewYearBossAwardResponse;
        if (msgRet.result == 1)
        {
            ModelManager.Get<RoleModel>().OnMsgRequestInterOpen(msgRet.iteruid, msgRet.inter_id);
        }
    }

    #endregion

    /// <summary>
    /// Sends 1 for status 1 and 0 for any other status, so listeners only see a two-way switch.
    /// </summary>
    private void ResponseShowNewYearBossRank(Msg m,BaseConnector connector)
    {
        var msg = m as MsgShowNewYearBossRankResponse;
        if (msg.status == 1)
        { 
            EventManager.Send(EventEnum.OnNewYearBossStateChange,1);
        }
        else
        {
            EventManager.Send(EventEnum.OnNewYearBossStateChange,0);
        }
    }

        #region ================= EnterGuildBossDungeon ======================
    /// <summary>
    /// The ban check may ask for confirmation before sending, block the request with a tip, or
    /// allow the enter request to be sent right away.
    /// </summary>
    public void RequestEnterGuildBossDungeon()
    {
        System.Action      callback = delegate ()
        {
            MsgRequestEnterGuildBossDungeon msg = new MsgRequestEnterGuildBossDungeon();
            NetManager.SendMsg(msg);
        };

        BanType banType = BanOperatorManager.CheckOperator(BanOperator.EnterGuildBossScene);
        if (banType == BanType.Confirm)
        {
            WndCommonConfirm.ShowConfirm(LanguageManager.GetWord(1000042), LanguageManager.GetError(460119), callback);
            return;
        }
        else if (banType == BanType.Forbid)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1000074));
            return;
        }
        callback();
    }

    private void ResponseEnterGuildBossDungeon(Msg msg, BaseConnector connector)
    {
    }
    #endregion

    #region ================= GuildBossCallTimes ======================
    public void MsgRequestGuildBossCallTimes()
    {
        NetManager.SendMsg(new MsgRequestGuildBossCallTimes());
    }

    /// <summary>
    /// Stores the remaining calls, then notifies listeners of the new count and refreshes the guild
    /// red point.
    /// </summary>
    private void MsgResponseGuildBossCallTimes(Msg msg, BaseConnector connector)
    {
        MsgResponseGuildBossCallTimes msgRet = msg as MsgResponseGuildBossCallTimes;
        callBossLeftTimes = msgRet.call_times;
        EventManager.Send(EventEnum.ReceiveGuildBossCallTimes);
        EventManager.Send(EventEnum.OnGuildRedpointUpdate);
    }
    #endregion

    #region ================= UpgradeGuildBoss ======================
    /// <summary> 请求公会boss升级 </summary>
    public void ReqUpgradeGuildBoss()
    {
        MsgRequestUpgradeBoss msg = new MsgRequestUpgradeBoss();
        NetManager.SendMsg(msg);
    }

    /// <summary> 监听boss升级 </summary>
    private void ListenUpgradeGuildBoss(Msg msg, BaseConnector connector)
    {
        // bossId and bossLevel both take the new boss_level, so later config lookups use the
        // upgraded row; a state-change event and a tip showing the level follow.
        MsgResponseUpgradeBoss msgRet = msg as MsgResponseUpgradeBoss;
        bossId = msgRet.boss_level;
        bossLevel = msgRet.boss_level;
        EventManager.Send(EventEnum.OnGuildBossStateChange);
        QuickTips.ShowMsg(string.Format(LanguageManager.GetWord(1001078), bossLevel));
    }
    #endregion
}
