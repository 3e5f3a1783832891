/*
 * Client state for the new-server activity. It holds lazily built helpers for activities, guild
 * rewards, lover, manor, word collect and high tiers. It also stores server-sent guild reward and
 * purchase-limit data. Init registers game events and message listeners, and the first scene load
 * triggers the guild info request and starts bag tracking. Most response handlers store their
 * data, send an EventManager event and ask OpenServicesModel to recompute red points.
 * ClearOnChangeRole drops the helpers so they are rebuilt from config and the new role's data on
 * next access.
 */
using System.Collections.Generic;
using BRIBETEC.Linq;
using game_common.net_msg;
using ProtoBuf.Net;

public class DionysiaModel : ModelBase
{
    /// <summary>
    /// Keyed by limit type. Each response replaces that type's whole list of server entries.
    /// </summary>
    private Dictionary<int, List<LimitPerData>> _limitDataList;
    private bool _isLoverViewHasShown = false;
    private DionysiaVoHelper _dionysiaVoHelper;
    private DionysiaGuildVoHelper _guildVoHelper;
    private DionysiaLoverVoHelper _loverVoHelper;
    private DionysiaGuildManorHelper _dionysiaGuildManorHelper;
    private DionysiaWordCollectHelper _dionysiaWordCollectHelper;
    private DionysiaHighHelper _dionysiaHighHelper;
    /// <summary>
    /// Keyed by CarnivalGuild id. It is rebuilt by each full guild response and patched in place by
    /// take responses.
    /// </summary>
    private Dictionary<int, CarnivalGuild> _guildInfoDic = new Dictionary<int, CarnivalGuild>();



    public DionysiaVoHelper Helper
    {
        // Each helper is built on first access. ClearOnChangeRole nulls them so the next access
        // rebuilds them, which matters because DionysiaGuildVo reads the role's career and sex
        // when built.
        get { return _dionysiaVoHelper ?? (_dionysiaVoHelper = new DionysiaVoHelper()); }
    }

    public DionysiaGuildVoHelper GuildHelper
    {
        get { return _guildVoHelper ?? (_guildVoHelper = new DionysiaGuildVoHelper()); }
    }

    public DionysiaLoverVoHelper LoverHelper
    {
        get { return _loverVoHelper ?? (_loverVoHelper = new DionysiaLoverVoHelper()); }
    }

    public DionysiaGuildManorHelper GuildManorHelper
    {
        get { return _dionysiaGuildManorHelper ?? (_dionysiaGuildManorHelper = new DionysiaGuildManorHelper()); }
    }

    public DionysiaWordCollectHelper WordCollectHelper
    {
        get { return _dionysiaWordCollectHelper ?? (_dionysiaWordCollectHelper = new DionysiaWordCollectHelper()); }
    }

    public DionysiaHighHelper HighHelper
    {
        get { return _dionysiaHighHelper ?? (_dionysiaHighHelper = new DionysiaHighHelper()); }
    }

    public bool IsLoverViewHasShown
    {
        get { return _isLoverViewHasShown; }
        set
        {
            // 值改变时通知 红点状态
            var changed = false;
            // Only a real change notifies, so setting true again on every OnVisible does not
            // trigger a red-point recompute each time.
            if (_isLoverViewHasShown != value) changed = true;
            _isLoverViewHasShown = value;
            if (changed) OnLoverViewValueHasChanged();
        }
    }

    private void OnLoverViewValueHasChanged()
    {
        var model = ModelManager.Get<OpenServicesModel>();
        model.ChangedRedPointStatus();
    }

    public CarnivalGuild GetInfoByRewardId(int id)
    {
        // Unknown ids give null, which DionysiaGuildVo.GetStatus treats as ungettable.
        if (!_guildInfoDic.ContainsKey(id)) return null;
        return _guildInfoDic[id];
    }

    public override void Init()
    {
        base.Init();
        _limitDataList = new Dictionary<int, List<LimitPerData>>();
        RegistEvents();
    }

    private void RegistEvents()
    {
        // Guild data is requested only once the first scene has loaded, and the bag listener is
        // registered there as well.
        EventManager.Regist(EventEnum.firstLoadedScene, ListenSelfPalyerCreated);
        EventManager.Regist(EventEnum.TomorrowIsComing, ListenTomorrowIsComing);

        MsgRouter.instance.AddMsgListener<MsgResponseCarnivalGuild>(OnResponseCarnivalGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseTakeCarnivalGuild>(OnResponseTakeCarnivalGuild);
        MsgRouter.instance.AddMsgListener<MsgResponseCarnivialManor>(ListenGuildManorRewardInfo);
        MsgRouter.instance.AddMsgListener<MsgReponseLimitData>(ListenLimitData);
        MsgRouter.instance.AddMsgListener<MsgResponseOpenServiceHighData>(ListenOpenServiceHighData);
    }

    private void ListenTomorrowIsComing(object obj)
    {
        var model = ModelManager.Get<OpenServicesModel>();
        model.ChangedRedPointStatus();
    }

    //监听背包物品更新,刷新红点
    private void ListenBagUpdate(object obj)
    {
        var model = ModelManager.Get<OpenServicesModel>();
        model.ChangedRedPointStatus();
    }

    // 新服活动查看玩家主角，请求基础信息，此处监听主角创建之后请求，注册监听玩家物品变化
    private void ListenSelfPalyerCreated(object obj)
    {
        RequestOpenServerDinoysiaGuild();
        EventManager.Regist(EventEnum.bagUpdate, ListenBagUpdate);
    }

    /// <summary>
    /// 请求新服功能信息
    /// </summary>
    public void RequestOpenServerDinoysiaGuild()
    {
        var msg = new MsgRequestCarnivalGuild();
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 请求领取新服功能奖励
    /// </summary>
    /// <param name="rewardId">配置的唯一id</param>
    public void RequestOpenServerDinoysiaGuildReward(int rewardId)
    {
        NetManager.SendMsg(new MsgRequestTakeCarnivalGuild { id = rewardId });
    }

    /// <summary>
    /// 请求领土领取奖励详细信息回复
    /// </summary>
    public void ReqGuildManorRewardInfo()
    {
        NetManager.SendMsg(new MsgRequestCarnivialManor());
    }

    private void ListenGuildManorRewardInfo(Msg msg, BaseConnector connector)
    {
        var pro = msg as MsgResponseCarnivialManor;
        // Replaces the manor reward state wholesale; GuildManorHelper's gettable and taken checks
        // read this list.
        GuildManorHelper.RewardInfo = pro.reward_list;
        EventManager.Send(EventEnum.OnDionysiaGuildManroRewardUpdate);
        ModelManager.Get<OpenServicesModel>()
                    .ChangedRedPointStatus();
    }


    /// <summary>
    /// 请求领取领土奖励
    /// </summary>
    public void ReqTakeGuildManorReward(int id)
    {
        NetManager.SendMsg(new MsgRequestTakeCarnivialManor { reward_id = id });
    }

    /// <summary>
    /// 收集奖励
    /// </summary>
    public void ReqTakeOpenServerActivityReward(int activityId, int rewardId)
    {
        NetManager.SendMsg(new MsgRequestOpenServiceReward
        {
            activity_id = activityId,
            reward_id = rewardId
        });
    }


    /// <summary>
    /// 请求限购数据
    /// </summary>
    /// <param name="limitType">限购类型(除tab页)</param>
    public void ReqLimitData(int limitType)
    {
        NetManager.SendMsg(new MsgRequestLimitData() {limit_type = limitType});
    }

    /// <summary>
    /// 限购数据回调
    /// </summary>
    private void ListenLimitData(Msg msg, BaseConnector connecto)
    {
        var pro = msg as MsgReponseLimitData;
        // Inserts a new limit type or overwrites the stored list for an existing one.
        if (!_limitDataList.ContainsKey(pro.limit_type)) _limitDataList.Add(pro.limit_type, pro.datas);
        else _limitDataList[pro.limit_type] = pro.datas;
        EventManager.Send(EventEnum.OnDionysiaLimitDataUpdate);
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
    }

    /// <summary>
    /// 获取限购中物品可购买次数
    /// </summary>
    /// <param name="limitType">限购类型</param>
    /// <param name="id">物品id</param>
    /// <returns>已购买次数</returns>
    public int GetLimitDataNum(int limitType, int id)
    {
        // Returns num of the first entry whose limit_id matches, or 0 when the type or id is
        // absent. For example, if type 1 holds {limit_id 3, num 2}, then (1,3) gives 2 and (1,4)
        // gives 0. DionysiaWordCollectHelper subtracts this from its config limit.
        if (_limitDataList.ContainsKey(limitType) && _limitDataList[limitType].Any(v => v.limit_id == id))
            return (int) _limitDataList[limitType].First(v => v.limit_id == id).num;
        return 0;
    }

    /// <summary>
    /// 请求高阶数据
    /// </summary>
    /// <param name="id"></param>
    public void ReqOpenServiceHighData(int id)
    {
        NetManager.SendMsg(new MsgRequestOpenServiceHighData { activity_id = id });
    }

    /// <summary>
    /// 请求高阶数据回调
    /// </summary>
    private void ListenOpenServiceHighData(Msg msg, BaseConnector connector)
    {
        var pro = msg as MsgResponseOpenServiceHighData;
        // Hands the activity id, high count, rewards and conditions from the response to
        // HighHelper.
        HighHelper.SetData(pro.activity_id, pro.high_num, pro.rewards, pro.conditions);
        EventManager.Send(EventEnum.OnDionysiaHighInfoUpdate);
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
    }

    /// <summary>
    /// 高阶奖励领取
    /// </summary>
    /// <param name="id"></param>
    public void ReqOpenServiceReward(int id,int rewardId)
    {
        NetManager.SendMsg(new MsgRequestOpenServiceReward { activity_id = id, reward_id = rewardId });
    }


    public Dictionary<int, CarnivalGuild> GuildInfoDic
    {
        get { return _guildInfoDic; }
    }

    private void OnResponseCarnivalGuild(Msg msg, BaseConnector connector)
    {
        var res = msg as MsgResponseCarnivalGuild;
        if (res == null) return;

        // A full response replaces every entry. Dictionary.Add throws if the list carries the same
        // id twice.
        _guildInfoDic.Clear();
        foreach (var o in res.carnival_guild_list)
        {
            _guildInfoDic.Add(o.id, o);
        }
        ModelManager.Get<OpenServicesModel>().ChangedRedPointStatus();
        EventManager.Send(EventEnum.OnDionysiaGuildRewardUpdated);
    }

    private void OnResponseTakeCarnivalGuild(Msg msg, BaseConnector connector)
    {
        var res = msg as MsgResponseTakeCarnivalGuild;
        if (res == null) return;
        // Take responses for ids not yet known are ignored. Known entries get status and left_num
        // updated in place, and the id goes with the event so listeners can refresh one entry.
        // This handler does not request a red-point recompute.
        if (!_guildInfoDic.ContainsKey(res.id)) return;
        _guildInfoDic[res.id].status = res.status;
        _guildInfoDic[res.id].left_num = res.left_num;
        EventManager.Send(EventEnum.OnDionysiaGuildRewardChanged, res.id);
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();
        _guildInfoDic.Clear();
        _dionysiaVoHelper = null;
        _guildVoHelper = null;
        _loverVoHelper = null;
        _dionysiaWordCollectHelper = null;
        _dionysiaGuildManorHelper = null;
        _dionysiaHighHelper = null;
        _isLoverViewHasShown = false;
    }

    /// <summary>
    /// 日神祭是否应该显示
    /// </summary>
    /// <returns>显示状态</returns>
    public bool ShouldShowEntrance()
    {
        // True when at least one activity has started, not all have ended, and the role level
        // meets constant 340004.
        return IsActivityStarted
               && !IsOutOfDate
               && HasActivityOpenByLevel();
    }

    /// <summary>
    /// 判断活动是否已过期
    /// </summary>
    public bool IsOutOfDate
    {
        get
        {
            var utc = Util.GetServerTime();
            // All over an empty list is true, so with no activities in the list this reports out
            // of date, and IsActivityStarted reports false.
            return Helper.DionysiaList.All(v => utc > v.EndTime);
        }
    }

    /// <summary>
    /// 活动是否已经开始
    /// </summary>
    public bool IsActivityStarted
    {
        get
        {
            var utc = Util.GetServerTime();
            // Any activity whose start time has been reached counts; both bounds are compared
            // against server time.
            return Helper.DionysiaList.Any(v => utc >= v.StartTime);
        }
    }

    /// <summary>
    /// 等级是否开启
    /// </summary>
    public bool HasActivityOpenByLevel()
    {
        var config = ConfigManager.GetConfig<ConfigConstconfig>(340004);
        // Compares the role's level against the constant's value cast to int.
        return RoleControl.SelfData._level >= (int) config.ConstValue;
    }

    /// <summary>
    /// 本次开服时间
    /// </summary>
    public int OpenServicesTime
    {
        get
        {
            // Returns 0 before role data exists, so activity times parsed then are offset from 0.
            if (RoleControl.SelfPlayerData == null)
            {
                return 0;
            }
            return RoleControl.SelfPlayerData.open_server_time;
        }
    }
}
