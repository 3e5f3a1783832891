/*
 * Keeps the client's copy of the player's VIP status and answers VIP queries for other screens.
 * Init loads the level, card and buy-times tables and the exp-pool total, builds an expiry timer
 * and registers listeners. When the own player is created a VIP request goes out; its response
 * replaces level, exp, end time, counters and bought gifts, derives the VIP state, starts the
 * timer if VIP is active and raises OnVipInfoUpdate. Buy-times queries map the current level onto
 * per-activity tables, and gift tips are throttled to once per UTC day through PlayerPrefs.
 */
using System;
using System.Collections.Generic;

using ProtoBuf.Net;
using game_common.net_msg;

using BRIBETEC.Base.Utils;

public class VIPModel : ModelBase
{
    private bool _isVip;
    private int _vipLv;
    private int _vipExp;
    private int _vipEndTime;
    /// <summary>
    /// Per-type usage counters; each VIP response replaces the whole list and cost responses patch
    /// it in place.
    /// </summary>
    private List<VipCostCnt> _vipPrivileges = new List<VipCostCnt>();
    private List<VipCostCnt> _vipPrivilegesItemAdds = new List<VipCostCnt>();
    private bool _isVipInfoUpdate;
    private bool _isVipExperience;
    private List<int> _hasBuyVipGiftList = new List<int>();

    private int _vipExpPoolValue;
    private float _vipExpPoolTotalExpValue;

    private List<ConfigViplv> _vipLvCfgList = new List<ConfigViplv>();
    private List<ConfigVipcard> _vipCardCfgList = new List<ConfigVipcard>();
    private List<ConfigVipbuytimes> _vipBuyTimesCfgList = new List<ConfigVipbuytimes>();
    private Timer _vipTimer;

    /// <summary>
    /// State before the latest VIP response, kept so a card purchase can tell whether the player
    /// already had VIP.
    /// </summary>
    private VipState _lastVipState = VipState.NOT_VIP;
    private VipState _vipState = VipState.NOT_VIP;
    private ConfigViplv _vipLvCfg;

    public bool isVip { get { return _isVip; } }
    public int vipLv { get { return _vipLv; } }

    public int vipExp { get { return _vipExp; } }

    public int vipEndTime { get { return _vipEndTime; } }

    public bool isVipExperience { get { return _isVipExperience; } }

    /// <summary>
    /// vip经验池经验值
    /// </summary>
    public int vipExpPoolValue { get { return _vipExpPoolValue; } }

    public float vipExpPoolTotalExpValue { get { return _vipExpPoolTotalExpValue; } }

    /// <summary>
    /// vip状态
    /// </summary>
    public VipState vipState { get { return _vipState; } }

    /// <summary>
    /// 当前vip等级配置
    /// </summary>
    public ConfigViplv vipLvCfg { get { return _vipLvCfg; } }

    /// <summary>
    /// vip特权次数信息
    /// </summary>
    public List<VipCostCnt> vipPrivileges { get { return _vipPrivileges; } }

    /// <summary>
    /// vip等级配置数据
    /// </summary>
    public List<ConfigViplv> vipLvCfgList { get { return _vipLvCfgList; } }

    /// <summary>
    /// vip等级卡配置列表
    /// </summary>
    public List<ConfigVipcard> vipCardCfgList { get { return _vipCardCfgList; } }

    /// <summary>
    /// 已购买vip礼包列表
    /// </summary>
    public List<int> hasBuyVipGiftList { get { return _hasBuyVipGiftList; } }
    
    public override void Init()
    {
        base.Init();

        _vipLvCfgList.Clear();
        _vipCardCfgList.Clear();
        
        // Const entry 620001 supplies the exp pool total; if it is missing the total keeps its
        // previous value.
        ConfigConstconfig cfg = ConfigManager.GetConfig<ConfigConstconfig>(620001);
        if (cfg != null)
        {
            _vipExpPoolTotalExpValue = (float)cfg.ConstValue;
        }

        List<ConfigBase> datas = ConfigManager.GetConfigs<ConfigViplv>();
        for (int i = 0; i < datas.Count; i++)
        {
            ConfigViplv cfg2 = datas[i] as ConfigViplv;
            _vipLvCfgList.Add(cfg2);
        }
        List<ConfigBase> datasVipCard = ConfigManager.GetConfigs<ConfigVipcard>();
        for (int i = 0; i < datasVipCard.Count; i++)
        {
            ConfigVipcard cfg2 = datasVipCard[i] as ConfigVipcard;
            _vipCardCfgList.Add(cfg2);
        }
        // Card configs are kept in the reverse of the order ConfigManager returns.
        _vipCardCfgList.Reverse();


        List<ConfigBase> vipBuyTimes = ConfigManager.GetConfigs<ConfigVipbuytimes>();
        for (int i = 0; i < vipBuyTimes.Count; i++)
        {
            ConfigVipbuytimes cfg2 = vipBuyTimes[i] as ConfigVipbuytimes;
            _vipBuyTimesCfgList.Add(cfg2);
        }

        _vipTimer = new Timer();
        // The callback does nothing until server time passes the end time; then it opens the
        // expiry window, stops the timer and asks for fresh VIP data, whose response restarts the
        // timer only if VIP is still active.
        _vipTimer.Set(5.0f, (i) =>
        {
            if (Util.GetServerTime() > _vipEndTime)
            {
                UIManager.Instance.ShowWnd<WndVipNoticeOutOfDate>();
                _vipTimer.Stop();
                MsgRequestVip();
            }
        });
        AddEventListener();
        AddNetMsgListener();
    }

    public override void ClearOnChangeRole()
    {
        base.ClearOnChangeRole();

        // Only the timer, the update flag and the bought-gift list are reset; level, counters and
        // state stay until the next VIP response.
        _vipTimer.Stop();
        _isVipInfoUpdate = false;
        _hasBuyVipGiftList.Clear();
    }
    
    private void TickingVipTime()
    {
        if (_isVip)
            _vipTimer.Start(false);
    }

    /// <summary>
    /// 获取某vip等级的某项特权 可购买次数
    /// </summary>
    public string GetVipLvClientPrivilegeCount(int level, int type)
    {
        // Level 0 has no privileges, so no lookup is made.
        if (level == 0)
            return "";

        string value = "";
        ConfigViplv config = ConfigManager.GetConfig<ConfigViplv>(level);
        if (config != null)
        {
            string sprivilege = config.privilege;
            // The privilege string is parsed into a type-to-value map; a missing type yields an
            // empty string.
            Dictionary<int,string> map = StringUtil.ParseMapintstrNoRule(sprivilege);
            if (map.ContainsKey(type))
                value = map[type];
        }
        return value;
    }

    public string GetCurVipLvClientPrivilegeCount(int type)
    {
        string value = "";
        if (_vipLvCfg != null)
        {
            string sprivilege = _vipLvCfg.privilege;
            Dictionary<int, string> map = StringUtil.ParseMapintstrNoRule(sprivilege);
            if (map.ContainsKey(type))
                value = map[type];
        }
        return value;
    }
    /// <summary>
    /// VIPBuyTimes rows are [vipLevel, value] and must ascend by level. The result is the row with
    /// the highest level not above vipLv: with levels 0, 3, 6, a vipLv of 4 stops at 6 and returns
    /// 1, and a vipLv of 7 runs off the end and returns 2. If the first row's level is above vipLv,
    /// or the list is empty, the result is -1.
    /// </summary>
    private int GetCurVipIndex(ConfigVipbuytimes config)
    {
        int ret = -1;
        List<List<int>> list = config.VIPBuyTimes;
        int i = 0;
        for (; i < list.Count; i++)
        {
            List<int> info = list[i];
            int lv = info[0];
            if (lv == vipLv)
                return i;
            else if (lv > vipLv)
                return i - 1;
        }
        if (i == list.Count)
            return i - 1;
        return ret;
    }
    /// <summary>
    /// 活动vip影响购买次数
    /// </summary>
    /// <param name="config"></param>
    /// <returns></returns>
	public int GetAcitivityMaxVipBuyTime(ConfigVipbuytimes config)
    {
        int ret = 0;
        int index = GetCurVipIndex(config);
        if (index > -1)
        {
            // Column 1 of the matched row is the buy count; an index of -1 leaves 0.
            ret = config.VIPBuyTimes[index][1];
        }
        return ret;
    }
    public int GetAcitivityMaxVipBuyTime(int id)
    {
        int ret = 0;
        ConfigVipbuytimes config = GetVipBuyTimesCfg(id);
        if (config != null)
        {
            int index = GetCurVipIndex(config);
            if (index > -1)
            {
                ret = config.VIPBuyTimes[index][1];
            }
        }
        return ret;
    }
    public int GetBuyActivityCost(int activityId)
    {
        int ret = 0;
        ConfigVipbuytimes config = GetVipBuyTimesCfg(activityId);
        if (config == null)
            return 0;
        int index = GetCurVipIndex(config);
        if (index > -1)
        {
            // Cost is read with the same index, so its rows must line up one for one with
            // VIPBuyTimes.
            ret = config.Cost[index][1];
        }
        return ret;
    }
    public bool CurVipLvCanAutoDaliyTask()
    {
        bool ret = false;
        string config = GetCurVipLvClientPrivilegeCount((int)VipPrivilege.AUTO_DAILY_TASK);
        if (!string.IsNullOrEmpty(config))
        {
            int val = StringUtil.Str2Int(config);
            // The privilege counts as granted only when its value parses to exactly 1.
            if (val == 1)
                ret = true;
        }
        return ret;
    }
    public bool CurVipLvCanAutoGuildWeekTask()
    {
        bool ret = false;
        string config = GetCurVipLvClientPrivilegeCount((int)VipPrivilege.AUTO_GUILD_WEEK_TASK);
        if (!string.IsNullOrEmpty(config))
        {
            int val = StringUtil.Str2Int(config);
            if (val == 1)
                ret = true;
        }
        return ret;
    }

    /// <summary>
    /// 根据VIP等级获取对应配置
    /// </summary>
    /// <param name="lv"></param>
    /// <returns></returns>
    public ConfigViplv GetVipLvCfgByLv(int lv)
    {
        // Matches on the lv field by linear scan, unlike the id-based ConfigManager lookups
        // elsewhere in this class.
        for (int i = 0; i < _vipLvCfgList.Count; i++)
        {
            ConfigViplv cfg = _vipLvCfgList[i];
            if (cfg.lv == lv)
                return cfg;
        }
        return null;
    }

    /// <summary>
    /// 根据活动id获取VIP购买次数配置
    /// </summary>
    /// <param name="activeId"></param>
    /// <returns></returns>
    public ConfigVipbuytimes GetVipBuyTimesCfg(int activeId)
    {
        ConfigVipbuytimes ret = null;
        for (int i = 0; i < _vipBuyTimesCfgList.Count; i++)
        {
            if (_vipBuyTimesCfgList[i].DailyActivitiesId == activeId)
            {
                return _vipBuyTimesCfgList[i];
            }                
        }
        return ret;
    }

    /// <summary>
    /// 获取VIP特权的已购买次数
    /// </summary>
    public int GetVipPrivilegesTimesByType(int type)
    {
        int count = 0;
        for (int i = 0; i < _vipPrivileges.Count; i++)
        {
            VipCostCnt info = _vipPrivileges[i];
            // The first entry of the type wins; a type with no entry reads as 0 uses.
            if (info.cnt_type == type)
                return info.cnt;
        }
        return count;
    }

    /// <summary>
    /// 获取VIP额外物品添加类型购买次数
    /// </summary>
    public int GetVipPrivilegesItemAddTimesBuyType(int type)
    {
        int count = 0;
        for (int i = 0; i < _vipPrivilegesItemAdds.Count; i++)
        {
            VipCostCnt info = _vipPrivilegesItemAdds[i];
            if (info.cnt_type == type)
                return info.cnt;
        }
        return count;
    }

    #region 事件系统
    private void AddEventListener()
    {
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerCreate);
    }
    #endregion

    #region 网络消息
    private void AddNetMsgListener()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseVip>(OnMsgResponseVip);
        MsgRouter.instance.AddMsgListener<MsgResponseCostVipCnt>(OnMsgResponseCostVipCnt);
        MsgRouter.instance.AddMsgListener<MsgResponseBuyVipCard>(OnMsgResponseBuyVipCard);
        MsgRouter.instance.AddMsgListener<MsgNoticeExperienceVip>(ListenNoticeExperienceVip);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeExpPool>(OnMsgNoticeExpPool);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseTakeExpPool>(OnMsgResponseTakeExpPool);
    }

    private void ListenNoticeExperienceVip(Msg msg, BaseConnector connector)
    {
        UIManager.Instance.ShowWnd<WndVipTry>();
    }

    private void OnSelfPlayerCreate(object obj)
    {
        MsgRequestVip();
    }

    public void MsgRequestVip()
    {
        MsgRequestVip message = new MsgRequestVip();
        NetManager.SendMsg(message);
    }

    private void OnMsgResponseVip(Msg kmsg, BaseConnector connector)
    {
        MsgResponseVip reponse = kmsg as MsgResponseVip;
        _vipLv = reponse.lv;
        _vipExp = reponse.exp;
        _vipEndTime = reponse.end_time;
        // The message's lists are adopted by reference and replace the earlier ones.
        _vipPrivileges = reponse.cnt_list;
        _isVipExperience = reponse.is_experience == 1;
        _hasBuyVipGiftList = reponse.buy_vip_gift;
        _vipPrivilegesItemAdds = reponse.item_cnt_list;
        // VIP counts as active unless Util.HasPassWithEqual reports the end time as reached at the
        // current server second.
        _isVip = !Util.HasPassWithEqual(ServerTime.seconds, _vipEndTime);

        // An end time of 0 means never VIP; a nonzero end time gives VALID_VIP while active and
        // INVALID_VIP once expired.
        _lastVipState = _vipState;
        if (_vipEndTime == 0)
        {
            _vipState = VipState.NOT_VIP;
        }
        else if (_isVip)
        {
            _vipState = VipState.VALID_VIP;            
        }
        else
        {            
            _vipState = VipState.INVALID_VIP;            
        }

        // The level config is looked up by an id equal to the level.
        _vipLvCfg = ConfigManager.GetConfig<ConfigViplv>(_vipLv);
        _isVipInfoUpdate = true;
        TickingVipTime();

        EventManager.Send(EventEnum.OnVipInfoUpdate);
    }

    /// <summary>
    /// 请求消耗VIP购买次数数据
    /// </summary>
    public void MsgRequestCostVipCnt(int type)
    {
        MsgRequestCostVipCnt message = new MsgRequestCostVipCnt();
        message.cnt_type = type;
        NetManager.SendMsg(message);
    }

    private void OnMsgResponseCostVipCnt(Msg kmsg, BaseConnector connector)
    {
        MsgResponseCostVipCnt reponse = kmsg as MsgResponseCostVipCnt;
        int cnt_type = reponse.cnt_type;
        int cnt = reponse.cnt;

        // Updates the counter of that type in place, or appends one when the type is new.
        VipCostCnt info = _vipPrivileges.Find(v => v.cnt_type == cnt_type);
        if (info == null)
        {
            info = new VipCostCnt();
            info.cnt_type = cnt_type;
            _vipPrivileges.Add(info);
        }
        info.cnt = cnt;

        EventManager.Send(EventEnum.OnBuyVipPrivligeRespose, cnt_type);
        QuickTips.ShowErrorMsg(2015);
    }

    /// <summary>
    /// vip月卡充值请求
    /// </summary>
    /// <param name="vipCardId"></param>
    public void MsgRequestBuyVipCard(int vipCardId)
    {
        MsgRequestBuyVipCard message = new MsgRequestBuyVipCard();
        message.card_id = vipCardId;
        NetManager.SendMsg(message);
    }

    private void OnMsgResponseBuyVipCard(Msg kmsg, BaseConnector connector)
    {
        MsgResponseBuyVipCard reponse = kmsg as MsgResponseBuyVipCard;
        int card_id = reponse.card_id;
        // Uses the state from before the latest VIP response: a player who already had VIP, active
        // or expired, gets tip 840002, and the recharge window is closed if it is showing.
        if (_lastVipState == VipState.INVALID_VIP || _lastVipState == VipState.VALID_VIP)
        {
            QuickTips.ShowErrorMsg(840002);
            if (UIManager.Instance.GetWndIntance<WndVipRecharge>().IsVisible)
                UIManager.Instance.HideWnd<WndVipRecharge>();
        }
        EventManager.Send(EventEnum.OnBuyVipCardRespose, card_id);
    }

    private void OnMsgNoticeExpPool(Msg kmsg, BaseConnector connector)
    {
        MsgNoticeExpPool reponse = kmsg as MsgNoticeExpPool;
        int exp = reponse.exp;
        _vipExpPoolValue = exp;
        // Stores the pushed pool value and notifies listeners.
        EventManager.Send(EventEnum.OnVipExpPoolUpdate);
    }
    /// <summary>
    /// 领取vip经验池请求
    /// </summary>
    public void MsgRequestTakeExpPool()
    {
        MsgRequestTakeExpPool message = new MsgRequestTakeExpPool();
        NetManager.SendMsg(message);
    }

    private void OnMsgResponseTakeExpPool(Msg kmsg, BaseConnector connector)
    {
        MsgResponseTakeExpPool reponse = kmsg as MsgResponseTakeExpPool;
        int exp = reponse.exp;
    }

    public bool IsShowVipTipByLv(int lv)
    {
        ConfigViplv config = ConfigManager.GetConfig<ConfigViplv>(lv);
        int giftId = config.gift;
        ConfigShopconfig shopCfg = ConfigManager.GetConfig<ConfigShopconfig>(giftId);
        // The tip needs the level's gift to exist in the shop, the current VIP level to lie within
        // LimitVipLevel[0] to [1] inclusive, and the gift not to be bought yet.
        bool vipLvTip = shopCfg != null && vipLv >= shopCfg.LimitVipLevel[0] && vipLv <= shopCfg.LimitVipLevel[1] && !_hasBuyVipGiftList.Contains(giftId);
        bool timeLimitTip = false;

        string key = string.Format("{0}_vipTip", RoleControl.SelfPlayerID);
        int time = UnityEngine.PlayerPrefs.GetInt(key, 0);
        int dayTime;
        // The day stamp is year times 1000 plus day of year in UTC, so day 45 of a year gives
        // year*1000 + 45, and stamps grow day by day.
        dayTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
        // A tip can show only if the stored stamp, 0 when unset, is earlier than today's.
        if (time < dayTime)
        {
            timeLimitTip = true;
        }
        if (vipLvTip)
            return timeLimitTip;
        return false;
    }

    public bool IsShowVipTip()
    {
        bool isShowTip = false;
        // Scans levels 1 up to the current level and stops at the first one that wants a tip.
        for (int i = 1; i <= _vipLv; i++)
        {
            if (IsShowVipTipByLv(i))
            {
                isShowTip = true;
                break;
            }
        }
        return isShowTip;
    }

    public void ClearVipTip()
    {
        string key = string.Format("{0}_vipTip", RoleControl.SelfPlayerID);
        int time = UnityEngine.PlayerPrefs.GetInt(key, 0);
        int dayTime;
        dayTime = DateTime.UtcNow.Year * 1000 + DateTime.UtcNow.DayOfYear;
        if (time < dayTime)
        {
            // Storing today's stamp suppresses tips for the rest of the UTC day, and the event
            // then lets listeners refresh.
            UnityEngine.PlayerPrefs.SetInt(key, dayTime);
        }
        EventManager.Send(EventEnum.OnVipInfoUpdate);
    }
    #endregion
}
