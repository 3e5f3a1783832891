
/// <summary>
/// Connects the guild manor feature to the network: each Req method sends an empty request, and
/// each Listen handler registered in Init copies the matching response or notice into
/// GuildManorModel's helpers, then raises an event so views refresh. Handlers use the model and
/// control cached in Init, so Init must have run before responses arrive. Some handlers trigger
/// client effects instead of storing data: a relive countdown window, ending auto fight, or a
/// confirm prompt to enter the battle scene.
/// </summary>
public class GuildManorMsg : ModelBase
{
    private GuildManorModel _guildManorModel;
    private GuildManorControl _guidGuildManorControl;
    public override void Init()
    {
        base.Init();
        RegistEvents();
        _guildManorModel = ModelManager.Get<GuildManorModel>();
        _guidGuildManorControl = ControlManager.Get<GuildManorControl>();
    }

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseManorCity>(ListenGuildManorStatus);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseIsSignManor>(ListenIsSignGuildManor);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseManorTemple>(ListenGuildManorTemple);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseTempleRewardState>(ListenGuildManorTempleRewardStateInfo);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgResponseManorFight>(ListenGuidlManorFightInfo);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeFightOver>(ListenGuildManorOver);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeReliveTime>(ListenNoticeReliveTime);
        MsgRouter.instance.AddMsgListener<game_common.net_msg.MsgNoticeManorPrepare>(ListenGuildManorPrepare);
    }

    public void ReqEnterGuildManorScene()
    {
        var msg = new game_common.net_msg.MsgRequestEnterManorScene();
        NetManager.SendMsg(msg);
    }

    public void ReqIsSignGuildManor()
    {
        var msg = new game_common.net_msg.MsgRequestIsSignManor();
        NetManager.SendMsg(msg);
    }

    private void ListenIsSignGuildManor(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgResponseIsSignManor;
        // Fight type is stored on a static of GuildManorModel. fight_state 0 means still fighting
        // and 1 means won; any other value leaves both flags false.
        GuildManorModel.GuildManorFightType = (GuildManorFightType)netMsg.fight_type;
        _guildManorModel.BattleHelper.IsSignUp = netMsg.is_sign == 1;
        _guildManorModel.BattleHelper.IsQualified = netMsg.sign_up_state == 1;
        _guildManorModel.BattleHelper.IsFighting = netMsg.fight_state == 0;
        _guildManorModel.BattleHelper.IsWin = netMsg.fight_state == 1;
        EventManager.Send(EventEnum.OnGuildManorStatusUpdate);
    }

    public void ReqGuildManorStatus()
    {
        var msg = new game_common.net_msg.MsgRequestManorCity();
        NetManager.SendMsg(msg);
    }

    private void ListenGuildManorStatus(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgResponseManorCity;
        // The whole city list is handed to the city helper before views are told to refresh.
        _guildManorModel.CityStatusHelper.UpdateManorList(netMsg.city_list);
        EventManager.Send(EventEnum.OnGuildManorCityStatusUpdate);
    }

    public void ReqManorTemple()
    {
        var msg = new game_common.net_msg.MsgRequestManorTemple();
        NetManager.SendMsg(msg);
    }

    private void ListenGuildManorTemple(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgResponseManorTemple;
        _guildManorModel.TempleHelper.UpdateTempleInfo(netMsg);
        EventManager.Send(EventEnum.OnGuildManorTempleUpdate);
    }

    public void ReqGuildManorTempleRewardStateInfo()
    {
        var msg = new game_common.net_msg.MsgRequestTempleRewardState();
        NetManager.SendMsg(msg);
    }

    private void ListenGuildManorTempleRewardStateInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgResponseTempleRewardState;
        // The reward state is also what IsRewardGettable reads, alongside guild membership.
        _guildManorModel.TempleHelper.RewardState = netMsg.state;

        EventManager.Send(EventEnum.OnGuildManorTempleUpdate);
        // The same state feeds the season rank red point, so that check is rerun here.
        ModelManager.Get<SeasonRankModel>().CheckSeasonRankRedpoint();
    }

    public void ReqGuildManorTempleReardTake()
    {
        var msg = new game_common.net_msg.MsgRequestTakeTempleReward();
        NetManager.SendMsg(msg);
    }

    public void ReqGuildManorFightInfo()
    {
        var msg = new game_common.net_msg.MsgRequestManorFight();
        NetManager.SendMsg(msg);
    }

    private void ListenGuidlManorFightInfo(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgResponseManorFight;
        // Camp and tower data are updated first, because the dynamic block check and the event
        // both read the fresh state.
        _guildManorModel.MobaHelper.UpdateFightInfo(netMsg.guild_list, netMsg.tower_list);
        _guidGuildManorControl.DoCheckDynamicBlock();
        EventManager.Send(EventEnum.OnGuildManorFightInfoUpdate);
    }

    private void ListenGuildManorOver(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgNoticeFightOver;
        // The result is stored before the end effect runs, so the result step can read IsWin.
        _guildManorModel.MobaHelper.IsWin = netMsg.is_win == 1;
        // Auto fight is switched off when the battle ends.
        ControlManager.Get<RoleControl>().SetAutoFight(0, false);
        ControlManager.Get<GuildManorControl>().DoBattleOverEffectBeforeResult();
    }

    private void ListenNoticeReliveTime(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgNoticeReliveTime;
        // The relive window opens only while the relive time is still in the future.
        if (Util.GetServerTime() < netMsg.relive_time)
        {
            ViewManager.Get<WndWorldBossHomeRelive>().Show(netMsg.relive_time);
        }
    }

    private void ListenGuildManorPrepare(ProtoBuf.Net.Msg msg, BaseConnector connector)
    {
        var netMsg = msg as game_common.net_msg.MsgNoticeManorPrepare;
        // The prompt appears only when fight_cnt is at least 2 and the player is not already in
        // the battle scene.
        if (netMsg.fight_cnt >= 2 &&
            !SceneControl.IsInGuildManorBattleScene)
        {
            UIManager.Instance.GetWndIntance<WndAlert>().Show(LanguageManager.GetError(460157), "取消", "确定", null, (o) =>
            {
                // On confirm, transfer is checked again; if it is not allowed, error tip 1018 is
                // shown instead of sending the enter request.
                if (SceneControl.CanTransfer())
                {
                    ModelManager.Get<GuildManorMsg>().ReqEnterGuildManorScene();
                }
                else
                {
                    QuickTips.ShowErrorMsg(1018);
                }
            });
        }
    }
}
