/*
 * Holds the player's New Year activity state as last reported by MsgResponseNewYearInfo: normal
 * and advanced gifts exchanged, and daily awards taken. It is the activity handler for both
 * GameActivityId.NewYear and NewYearAdv. Enabling either one opens the activity, requests fresh
 * counts and subscribes to NewDay so the counts are re-requested each day. Dungeon and exchange
 * requests reach the server only after local checks pass.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;
using ProtoBuf;

public class NewYearModel : ModelBase, IGameAcivityHandler
{
    private ConfigGameactivity _cfg;
    private bool _isOpen = false;
    /// <summary>
    /// Holds the enabled activity ids; the model closes only once this set is empty.
    /// </summary>
    private HashSet<int> _openIds = new HashSet<int>();

    /// <summary>
    /// 已兑换的数量
    /// </summary>
    private int _numExchanged = 0;
    public int NumExchanged { get { return _numExchanged; } }

    /// <summary>
    /// 已兑换的高级圣诞数量
    /// </summary>
    private int _numExchangedAdv = 0;
    public int NumExchangedAdv { get { return _numExchangedAdv; } }

    /// <summary>
    /// 已领取的天数
    /// </summary>
    private int _numGotAward = 0;
    public int NumGotAward { get { return _numGotAward; } }

    /// <summary>
    /// 最大可兑换常规礼品数
    /// </summary>
    public int NumExchangeMax { get {
            // Read from constant config entry 5024 on every access, with 3 used when the entry is
            // missing.
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(5024);
            if (cfg != null)
                return (int)cfg.ConstValue;
            return 3;
        } }

    /// <summary>
    /// 最大可兑换高级礼品数
    /// </summary>
    public int NumExchangeAdvMax { get {
            var cfg = ConfigManager.GetConfig<ConfigConstconfig>(5025);
            if (cfg != null)
                return (int)cfg.ConstValue;
            return 3;
        } }

    /// <summary>
    /// 还可兑换礼品数
    /// </summary>
    public int NumExchangeLeft { get { int max = NumExchangeMax; return (_numExchanged < max) ? (max - _numExchanged) : 0; } }

    /// <summary>
    /// 还可兑换高级礼品数
    /// </summary>
    public int NumExchangeAdvLeft { get { int max = NumExchangeAdvMax; return (_numExchangedAdv < max) ? (max - _numExchangedAdv) : 0; } }

    public override void Init()
    {
        GameActivityManager.Register((int)(GameActivityId.NewYear), this);
        GameActivityManager.Register((int)(GameActivityId.NewYearAdv), this);
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseNewYearInfo>(OnMsgResponseNewYearInfo);
    }

    public override void ClearOnChangeRole()
    {
        // Unsubscribed here so the previous role's NewDay handler stops requesting info.
        EventManager.UnRegist(EventEnum.NewDay, OnNewDay);
        base.ClearOnChangeRole();
        _isOpen = false;
        _openIds.Clear();
        _numExchanged = 0;
        _numExchangedAdv = 0;
        _numGotAward = 0;
    }

    public void OnEnableAcivityPlay(ConfigGameactivity cfg, ActivityInfo info)
    {
        // Stays open while any registered activity id remains enabled.
        _openIds.Add(cfg.ActivityId);
        _isOpen = true;
        ReqNewYearInfo();
        _cfg = cfg;
        EventManager.Regist(EventEnum.NewDay, OnNewDay);
    }

    public void OnDisableAcivityPlay(ConfigGameactivity cfg)
    {
        _openIds.Remove(cfg.ActivityId);
        // If the other activity id is still enabled, the model stays open and keeps its NewDay
        // subscription.
        if (_openIds.Count > 0)
            return;
        _isOpen = false;
        _cfg = null;
        EventManager.UnRegist(EventEnum.NewDay, OnNewDay);
    }

    void OnNewDay(object obj)
    {
        ReqNewYearInfo();
    }

    public void ReqNewYearInfo() {
        MsgRequestNewYearInfo req = new MsgRequestNewYearInfo();
        NetManager.SendMsg(req);
    }

    void OnMsgResponseNewYearInfo(Msg m, BaseConnector connector)
    {
        MsgResponseNewYearInfo msg = m as MsgResponseNewYearInfo;
        // Each response replaces the counts outright instead of adding to them.
        _numExchanged = msg.exchange_normal;
        _numExchangedAdv = msg.exchange_high;
        _numGotAward = msg.get_award_times;

    }
    /// <summary>
    /// 前去圣诞副本
    /// </summary>
    public void ReqEnterNewYearMap(int activityId = (int)GameActivityId.NewYear)
    {
        // Checked locally, so a closed activity shows a tip and sends no request.
        if (!_isOpen)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001636));
            return;
        }

        MsgRequestNewYearEnterDungeon msg = new MsgRequestNewYearEnterDungeon();
        msg.activity_id = activityId;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 兑换礼物
    /// </summary>
    public void ReqExchange(int id, int activityId = (int)GameActivityId.NewYear)
    {

        ConfigExchangeitemconfig cfg = ConfigManager.GetConfig<ConfigExchangeitemconfig>(id);
        if (cfg == null)
        {
            QuickTips.ShowMsg(LanguageManager.GetWord(1001637) + id);
            return;
        }

        // Yields id, missing-amount pairs, or null when the config lists no items; null therefore
        // leads to the exchange request.
        List<int> lstItemNeedID = ExchangeUtil.LackItems(cfg);

        if (lstItemNeedID != null && lstItemNeedID.Count > 0)
        {
            string msg = LanguageManager.GetWord(1001638);
            // Steps by 2 to read only the ids. For [1001, 2, 1002, 1] the names are joined with 、
            // and the separator is skipped after the last pair; ids without an item config add no
            // name.
            for (int i = 0; i < lstItemNeedID.Count; i += 2)
            {
                ConfigItemBase itemCfg = ConfigManager.GetConfig<ConfigItemBase>(lstItemNeedID[i]);
                if (itemCfg != null)
                {
                    msg += itemCfg.ItemName;
                    if (i != lstItemNeedID.Count - 2)
                        msg += "、";
                }
            }
            QuickTips.ShowMsg(msg);
        }
        else
        {
            MsgRequestNewYearExchangeGift msg = new MsgRequestNewYearExchangeGift();
            msg.exchange_id = id;
            msg.activity_id = activityId;
            NetManager.SendMsg(msg);
        }
    }
}
