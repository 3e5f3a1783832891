/*
 * Holds arena state received from the server and sends the arena requests. Init registers the
 * message listeners and asks for arena info once the self player is created. Each response handler
 * first stores its data in the public fields and then rebroadcasts the raw message through
 * EventManager for the UI. _arenaAwardMap indexes _arenaAwardList by config_id, so the map and the
 * list must always hold the same award objects.
 */
using System.Collections.Generic;
using UnityEngine;

using game_common.net_msg;
using ProtoBuf.Net;
using System;

public class AsyncPVPModel : ModelBase
{
    /// <summary>
    /// Number of challenges used today, as sent by the server. GetLeftChallenageTimes subtracts it
    /// from the daily cap.
    /// </summary>
    public int _dayChallengeTimes;

    public int _canChallengeTime;

    /// <summary>
    /// Award entries as sent by the server. Each info response replaces the whole list, and
    /// _arenaAwardMap is rebuilt to index it.
    /// </summary>
    public List<ArenaAward> _arenaAwardList;
    public List<ArenaFightRecord> _arenaFightRecord;
    public int _bestRank;

    public Dictionary<int, ArenaAward> _arenaAwardMap = new Dictionary<int, ArenaAward>();//服务器下发的配置id从1开始的
    public ArenaBaseInfo _myArenaBaseInfo;

    /// <summary>
    /// The enemies plus the player's own entry, rebuilt and sorted by rank on each MsgArenaEnemy.
    /// </summary>
    public List<ArenaBaseInfo> _arenaBaseInfoList = new List<ArenaBaseInfo>();

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgArenaInfoResponse>(OnMsgArenaInfoResponse);
        MsgRouter.instance.AddMsgListener<MsgArenaEnemy>(OnMsgArenaEnemy);
        MsgRouter.instance.AddMsgListener<MsgRespChallengeArenaEnemy>(OnMsgRespChallengeArenaEnemy);

        MsgRouter.instance.AddMsgListener<MsgRespArenaFightReport>(OnMsgRespArenaFightReport);
        MsgRouter.instance.AddMsgListener<MsgRespArenaGetAward>(OnMsgRespArenaGetAward);
        EventManager.Regist(EventEnum.selfPlayerCreated, OnSelfPlayerInitHandler);
    }

    private void OnSelfPlayerInitHandler(object obj)
    {
        RequestMsgReqArenaInfo();
    }

    public void RequestMsgReqArenaGetAward(int configId)
    {
        MsgReqArenaGetAward msg = new MsgReqArenaGetAward();
        msg.config_id = configId;
        NetManager.SendMsg(msg);
    }
    /// <summary>
    /// Marks the granted config id as claimed (state 1). An id that is not yet known gets a new
    /// ArenaAward, added to both the list and the map so they stay in step. Listeners receive the
    /// raw message afterwards.
    /// </summary>
    private void OnMsgRespArenaGetAward(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgRespArenaGetAward respMsg = msg as MsgRespArenaGetAward;
        int configId = respMsg.config_id;
        ArenaAward _tempArenaAward = null;
        if (!_arenaAwardMap.ContainsKey(configId))
        {
            _tempArenaAward = new ArenaAward();
            _arenaAwardList.Add(_tempArenaAward);
            _arenaAwardMap.Add(configId, _tempArenaAward);
        }
        else
        {
            _tempArenaAward = _arenaAwardMap[configId];
        }
        _tempArenaAward.state = 1;
        EventManager.Send(EventEnum.onMsgRespArenaGetAward, msg);
    }

    public void RequestMsgReqArenaFightReport()
    {
        MsgReqArenaFightReport msg = new MsgReqArenaFightReport();
        NetManager.SendMsg(msg);
    }

    public void RequestMsgArenaSkipBattle()
    {
        MsgArenaSkipBattle msg = new MsgArenaSkipBattle();
        NetManager.SendMsg(msg);
    }

    public void RequestMsgReqArenaInfo()
    {
        MsgReqArenaInfo msg = new MsgReqArenaInfo();
        NetManager.SendMsg(msg);
    }

    public void RequestMsgArenaRefreshEnemy()
    {
        MsgArenaRefreshEnemy msg = new MsgArenaRefreshEnemy();
        NetManager.SendMsg(msg);
    }

    public void RequestMsgReqChallengeArenaEnemy(uint id)
    {
        MsgReqChallengeArenaEnemy msg = new MsgReqChallengeArenaEnemy();
        msg.mirror_id = id;
        NetManager.SendMsg(msg);
    }

    #region msg

    private void OnMsgArenaInfoResponse(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgArenaInfoResponse data = msg as MsgArenaInfoResponse;
        _dayChallengeTimes = data.day_challenge_times;
        _canChallengeTime = data.can_challenge_time;

        _arenaAwardList = data.awards;
        _bestRank = data.rank;
        // The map is cleared and refilled from the new list. Dictionary.Add throws if one response
        // contains the same config_id twice.
        _arenaAwardMap.Clear();
        for (int i = 0; i < _arenaAwardList.Count; i++)
        {
            _arenaAwardMap.Add(_arenaAwardList[i].config_id, _arenaAwardList[i]);
        }

        EventManager.Send(EventEnum.OnMsgArenaInfoResponse, msg);
        UpdateMainUIRedPoint();
    }

    private void OnMsgArenaEnemy(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgArenaEnemy data = msg as MsgArenaEnemy;
        // If self is null, the previous _myArenaBaseInfo is kept and is still added to the list
        // below.
        if (data.self != null)
        {
            _myArenaBaseInfo = data.self;
        }
        _arenaBaseInfoList.Clear();
        _arenaBaseInfoList.AddRange(data.enemys);
        _arenaBaseInfoList.Add(_myArenaBaseInfo);
        // Sorts by ascending rank, so rank 1 comes first. For example, ranks 7, 2, 5 become 2, 5,
        // 7.
        _arenaBaseInfoList.Sort((ArenaBaseInfo a, ArenaBaseInfo b) =>
        {
            return a.rank.CompareTo(b.rank);
        });
        EventManager.Send(EventEnum.OnMsgArenaEnemy, msg);
    }

    private void OnMsgRespChallengeArenaEnemy(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnMsgRespChallengeArenaEnemy, msg);
    }

    private void OnMsgRespArenaFightReport(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        MsgRespArenaFightReport data = msg as MsgRespArenaFightReport;
        _arenaFightRecord = data.reports;
        EventManager.Send(EventEnum.onMsgRespArenaFightReport, msg);
    }

    /// <summary>
    /// Returns true as soon as any award in the given model's list has state 2, and returns false
    /// for a null list. It reads the model passed in, not this instance.
    /// </summary>
    public bool HasReward(AsyncPVPModel _model)
    {
        bool hasResult = false;
        List<ArenaAward> _arenaAward = _model._arenaAwardList;
        if (_arenaAward != null)
        {
            for (int i = 0; i < _arenaAward.Count; i++)
            {
                if (2 == _arenaAward[i].state)
                {
                    hasResult = true;
                    return hasResult;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// The daily cap is the ConstValue of const config 50002 plus the VIP arena privilege count.
    /// For example, a cap of 5 with a VIP addition of 2 and 3 challenges used gives 4 left. The
    /// result goes negative if more challenges were used than the cap.
    /// </summary>
    public int GetLeftChallenageTimes()
    {
        var vipmodel = ModelManager.Get<VIPModel>();
        ConfigVipbuytimes effectCfg = vipmodel.GetVipBuyTimesCfg((int)EVipEffect.EVipArena);

        int vipAdd = vipmodel.GetVipPrivilegesTimesByType(effectCfg.ID);
        int dayChallengeMax = (int)ConfigManager.GetConfig<ConfigConstconfig>(50002).ConstValue + vipAdd;
        return dayChallengeMax - _dayChallengeTimes;
    }

    /// <summary>
    /// Any change to arena info triggers a recheck of the season-rank red point.
    /// </summary>
    private void UpdateMainUIRedPoint()
    {
        ModelManager.Get<SeasonRankModel>().CheckSeasonRankRedpoint();
    }

    #endregion
}
