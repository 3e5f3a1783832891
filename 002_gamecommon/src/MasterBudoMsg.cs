/*
 * Sends Master Budo requests to the server and turns its replies into model updates and events.
 * Init caches MasterBudoModel and registers one listener per reply type with MsgRouter. Most
 * listeners cast the message, write into the battle or rank helper, and then send an EventManager
 * event, so views refresh after the data is in place. Some notices only raise an event, set a flag
 * or show UI, and the member rank reply is passed on to RedPackageModel.
 */
using System;
using game_common.net_msg;
using ProtoBuf.Net;
using Vector3 = UnityEngine.Vector3;
using BRIBETEC.Linq;
using UnityEngine;

public class MasterBudoMsg : ModelBase
{
    private MasterBudoModel _masterBudoModel;

    public override void Init()
    {
        base.Init();
        _masterBudoModel = ModelManager.Get<MasterBudoModel>();
        RegistEvents();
    }

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgResponseContestState>(ListenMasterBudoInfoUpdate);
        MsgRouter.instance.AddMsgListener<MsgResponseFightList>(ListenMasterBudoBattleWatchList);
        MsgRouter.instance.AddMsgListener<MsgResponseContestGuildRank>(ListenMasterBudoGuildRankInfo);
        MsgRouter.instance.AddMsgListener<MsgResponseContestReward>(ListenMasterBudoRewardTook);
        MsgRouter.instance.AddMsgListener<MsgResponseContestPlayerRank>(ListenMasterBudoRankInfo);
        MsgRouter.instance.AddMsgListener<MsgNoticeContestFight>(ListenMasterBudoMatchSuccess);
        MsgRouter.instance.AddMsgListener<MsgNoticeMatchFail>(ListenMasterBudoMatchFail);
        MsgRouter.instance.AddMsgListener<MsgNoticeMatchBye>(ListenMasterBudoMatchLuckyWin);
        MsgRouter.instance.AddMsgListener<MsgNoticeContestBuff>(ListenMasterBudoBuff);
        MsgRouter.instance.AddMsgListener<MsgNoticeContestNoChance>(ListenMasterBudoNoChange);
        MsgRouter.instance.AddMsgListener<MsgNoticeContestOver>(ListenMasterBudoOver);
        MsgRouter.instance.AddMsgListener<MsgNoticeNoFightPair>(ListenMasterBudoNoPlayerForMatch);
        MsgRouter.instance.AddMsgListener<MsgResponseMemberRank>(OnResponseMemberRank);
    }

    public void ReqEnterMasterBudo(bool isWatch = false)
    {
        // is_guest 1 enters as a watcher; 0 enters as a contestant.
        var msg = new MsgRequestEnterContestScene
        {
            is_guest = isWatch ? 1 : 0
        };
        NetManager.SendMsg(msg);
    }

    public void ReqMasterBudoInfo()
    {
        var msg = new MsgRequestContestState();
        NetManager.SendMsg(msg);
    }

    private void ListenMasterBudoInfoUpdate(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgResponseContestState;
        _masterBudoModel.BattleInfoHelper.UpdateBattleInfo(castMsg);
        EventManager.Send(EventEnum.OnMasterBudoBattleInfoUpdate);
    }

    /// <summary>
    /// Guild rank types 28 and 30 go to the guild request; every other type goes to the personal
    /// request.
    /// </summary>
    public void ReqMasterBudoRankInfo(int type)
    {
        if (_masterBudoModel.RankHelper.IsGuildRankType(type))
        {
            ReqMasterBudoGuildRankInfo(type);
        }
        else
        {
            ReqMasterBudoPersonalRankInfo(type);
        }
    }

    public void ReqMasterBudoPersonalRankInfo(int rankType)
    {
        var msg = new MsgRequestContestPlayerRank
        {
            rank_type = rankType
        };
        NetManager.SendMsg(msg);
    }

    void ListenMasterBudoRankInfo(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgResponseContestPlayerRank;
        // Sorted by rank first, because the helper copies entries into its rows by position.
        _masterBudoModel.RankHelper.UpdatePersonalRankList(castMsg.rank_type, castMsg.rank_list.OrderBy(v => v.rank).ToList());
        EventManager.Send(EventEnum.OnMasterBudoRankUpdate, castMsg.rank_type);
    }

    public void RequestMemberRank(int rankType)
    {
        var msg = new MsgRequestMemberRank { rank_type = rankType };
        NetManager.SendMsg(msg);
    }

    public void OnResponseMemberRank(Msg msg, BaseConnector connector)
    {
        var rsp = msg as MsgResponseMemberRank;
        // Only rank_type 1 is handled; replies with any other type are dropped.
        if (rsp.rank_type == 1)
        {
            ModelManager.Get<RedPackageModel>().RedPacakgeRankData = rsp;
            EventManager.Send(EventEnum.OnRedPackageRankUpdate);
        }
    }

    public void ReqMasterBudoGuildRankInfo(int rankType)
    {
        var msg = new MsgRequestContestGuildRank
        {
            rank_type = rankType
        };
        NetManager.SendMsg(msg);
    }

    void ListenMasterBudoGuildRankInfo(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgResponseContestGuildRank;
        _masterBudoModel.RankHelper.UpdateGuildRankList(castMsg.rank_type, castMsg.rank_list.OrderBy(v => v.rank).ToList());

        EventManager.Send(EventEnum.OnMasterBudoRankUpdate, castMsg.rank_type);
    }

    public void ReqMasterBudoBattleWatchList()
    {
        var msg = new MsgRequestFightList();
        NetManager.SendMsg(msg);
    }

    void ListenMasterBudoBattleWatchList(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgResponseFightList;
        _masterBudoModel.BattleInfoHelper.UpdateBattleWatchList(castMsg.fight_list);

        EventManager.Send(EventEnum.OnMasterBudoBattleWatchListUpdate);
    }

    public void ReqMasterBudoRewardTook(int index)
    {
        var msg = new MsgRequestContestReward
        {
            index = index
        };
        NetManager.SendMsg(msg);
    }

    void ListenMasterBudoRewardTook(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgResponseContestReward;
        // Records the index locally, so the reward shows as taken before the next state reply.
        _masterBudoModel.BattleInfoHelper.TakeReward(castMsg.index);
        EventManager.Send(EventEnum.OnMasterBudoBattleInfoUpdate);
    }

    void ListenMasterBudoMatchSuccess(Msg msg, BaseConnector connector)
    {
        var castMsg = msg as MsgNoticeContestFight;
        _masterBudoModel.BattleInfoHelper.UpdateMatchInfo(castMsg.fight_a, castMsg.fight_b);
        // The times are set before the events are sent, so the control's timer, started by
        // OnMasterBudoBattleStart, sees the new end time. The end time is the start plus the
        // LimitTime of the dungeon config whose id is stored in const 180022.
        _masterBudoModel.BattleInfoHelper.BattleStartTime = castMsg.start_time;
        _masterBudoModel.BattleInfoHelper.BattleEndTime = castMsg.start_time + ConfigManager.GetConfig<ConfigDungeonconfig>((int)ConfigManager.GetConfig<ConfigConstconfig>(180022).ConstValue).LimitTime;
        EventManager.Send(EventEnum.OnMasterBudoBattleMatchInfoUpdate);
        EventManager.Send(EventEnum.OnMasterBudoBattleStart);

        Log.LogNormal(string.Format("@@@@ ListenMasterBudoMatchSuccess battleStartTime = {0} battleEndTime = {1}", castMsg.start_time, castMsg.start_time + ConfigManager.GetConfig<ConfigDungeonconfig>((int)ConfigManager.GetConfig<ConfigConstconfig>(180022).ConstValue).LimitTime));
    }

    void ListenMasterBudoMatchLuckyWin(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnMasterBudoMatchLuckyWin);
    }

    void ListenMasterBudoMatchFail(Msg msg, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnMasterBudoBattleMatchFail);
    }

    void ListenMasterBudoBuff(Msg msg, BaseConnector connector)
    {
        // Shown only inside the battle scene. The effect appears at offset (0, 160) and is moved
        // to the UI layer. A 5-second timer unregisters itself by its own id, then destroys the
        // object and hides the window.
        if (!SceneControl.IsInMasterBudoBattleScene) return;
        UIManager.Instance.GetWndIntance<WndEffect>().ShowEffect("sfx/prefabs/ui_60miaodaojishi", delegate(GameObject go)
        {
            Util.ChangeLayer(go, LayerMask.NameToLayer("UI"), true);
            UIManager.Instance.GetWndIntance<WndEffect>().ClearShowEffectdBack();
            TimerManager.Regist(5f, delegate(int obj)
            {
                TimerManager.UnRegist(obj);
                UnityEngine.Object.Destroy(go);
                UIManager.Instance.HideWnd<WndEffect>();
            }, 1);
        }, new Vector2(0, 160));
    }

    public void ReqQuitMasterBudo()
    {
        var msg = new MsgQuitContestFight();
        NetManager.SendMsg(msg);
    }

    void ListenMasterBudoNoChange(Msg msg, BaseConnector connector)
    {
        // The only action offered leaves the current copy through DungeonModel.
        ViewManager.Get<WndNotEnoughCommonConfirm>().SetInfo("", LanguageManager.GetWord(230016),
            "退出", delegate
            {
                ModelManager.Get<DungeonModel>().RequestLeaveCopy(true);
            });
    }

    public void ReqMasterBudoOver()
    {
        NetManager.SendMsg(new MsgRequestContestAheadOver());
    }

    void ListenMasterBudoOver(Msg msg, BaseConnector connector)
    {
        var model = ModelManager.Get<DailyActivitesModel>();

        // Activities 58, 62 and 67 are checked in that order, and the first one that is running
        // supplies the end time.
        var isInMaster = model.IsInActivityTime(58);
        var isInGuild = model.IsInActivityTime(62);
        var isInShilian = model.IsInActivityTime(67);

        if (isInMaster || isInGuild || isInShilian)
        {
            var type = isInMaster ? 58 : isInGuild ? 62 : 67;
            var endTime = model.GetActivityEndTimeToday(type);
            // IsOver is set only once server time is more than 2520 past that end minus 2520; for
            // example, an end of 10000 sets it after 7480. The over event is sent either way.
            if (Util.GetServerTime() > endTime - 2520)
            {
                _masterBudoModel.BattleInfoHelper.IsOver = true;
            }
        }

        EventManager.Send(EventEnum.OnMasterBudoOver);
    }

    void ListenMasterBudoNoPlayerForMatch(Msg msg, BaseConnector connector)
    {
        // The control clears this flag again on each scene change.
        _masterBudoModel.BattleInfoHelper.IsNoPlayerForMatch = true;
    }
}
