/*
 * Connects world, personal and abyss boss features to the server. Req and Send methods build a
 * request message and send it through NetManager. The Listen handlers registered in Init receive
 * replies, write them into WorldBossModel and its helpers, then raise an EventManager event or
 * open a window. Regular and abyss replies for info, kill history and drops feed the same helper
 * methods and raise the same events, so listening panels refresh from either source. Init
 * registers handlers before it fetches the model, so handlers assume the model is set by the time
 * any reply arrives.
 */
using game_common.net_msg;
using ProtoBuf;
using ProtoBuf.Net;

public class WorldBossMsg : ModelBase
{
    /// <summary>
    /// Shared model that every state-changing handler writes into.
    /// </summary>
    private WorldBossModel _worldBossModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();

        _worldBossModel = ModelManager.Get<WorldBossModel>();
    }

    private void RegistEvents()
    {
        // MsgRouter dispatches each incoming message type to the handler bound to it here.
        MsgRouter.instance.AddMsgListener<MsgWorldBossInfo>(new MsgHandler(ListenWorldBossInfo));
        MsgRouter.instance.AddMsgListener<MsgWorldBossChange>(new MsgHandler(ListenWorldBossInfoChange));
        MsgRouter.instance.AddMsgListener<MsgWorldBossKillInfo>(new MsgHandler(ListenWorldBossHitKillInfo));
        MsgRouter.instance.AddMsgListener<MsgWorldBossDropInfo>(new MsgHandler(ListenWorldBossDropInfo));
        MsgRouter.instance.AddMsgListener<MsgWorldBossBuy>(new MsgHandler(ListenWorldBossBuy));
        MsgRouter.instance.AddMsgListener<MsgWorldBossPlayerDead>(new MsgHandler(ListenWorldBossPlayerDead));
        MsgRouter.instance.AddMsgListener<MsgHomeWorldBossPlayerDead>(new MsgHandler(ListenWorldBossHomePlayerdead));
        MsgRouter.instance.AddMsgListener<MsgWorldBossLeaveTick>(new MsgHandler(ListenWorldBossLeaveTick));
        MsgRouter.instance.AddMsgListener<MsgWorldBossRollStart>(new MsgHandler(ListenWorldBossRollStart));
        MsgRouter.instance.AddMsgListener<MsgPersonBossInfo>(new MsgHandler(ListenPersonBossInfo));
        MsgRouter.instance.AddMsgListener<MsgWorldBossBackTeam>(new MsgHandler(ListenWorldBossBackTeam));
        MsgRouter.instance.AddMsgListener<MsgWorldBossDropPlayerListResponse>(new MsgHandler(ListenBossDropList));

        //王渊界
        MsgRouter.instance.AddMsgListener<MsgResponseAbyssBossInfo>(new MsgHandler(ListenAbyssBossInfo));
        MsgRouter.instance.AddMsgListener<MsgResponseAbyssBossChange>(new MsgHandler(ListenAbyssBossChanged));
        MsgRouter.instance.AddMsgListener<MsgResponseAbyssBossDropInfo>(new MsgHandler(ListenAbyssBossDropInfo));
        MsgRouter.instance.AddMsgListener<MsgResponseAbyssBossKillInfo>(new MsgHandler(ListenAbyssBossHitKillInfo));
        MsgRouter.instance.AddMsgListener<MsgResponseAbyssBossJoinNum>(new MsgHandler(ListenAbyssBossJoinNum));
    }

    //请求boss信息
    public void ReqWorlBossInfo()
    {
        MsgReqWorldBossInfo msg = new MsgReqWorldBossInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenWorldBossInfo(Msg msg, BaseConnector connector)
    {
        // A full snapshot: sets the purchase count and the remaining reward chances, then the base
        // info. ListenWorldBossInfoChange below updates only the base info.
        var vo = (MsgWorldBossInfo)msg;
        _worldBossModel.BossInfoHelper.RewardBuyTimes = vo.buy_times;
        _worldBossModel.BossInfoHelper.LeftRewardTimes = vo.times;
        _worldBossModel.BossInfoHelper.UpdateWorldBossBaseInfo(vo.boss);
        EventManager.Send(EventEnum.OnWorldBossInfoUpdate);
    }

    private void ListenWorldBossInfoChange(Msg msg, BaseConnector connector)
    {
        var vo = msg as MsgWorldBossChange;
        _worldBossModel.BossInfoHelper.UpdateWorldBossBaseInfo(vo.boss);
        EventManager.Send(EventEnum.OnWorldBossInfoUpdate);
    }

    //请求boss击杀信息
    public void ReqWorldBossHitKillInfo(uint id)
    {
        MsgReqWorldBossKillInfo msg = new MsgReqWorldBossKillInfo();
        // The id selects which boss's kill history the reply carries; the handler passes it back
        // together with the kills.
        msg.id = id;
        NetManager.SendMsg(msg);
    }

    private void ListenWorldBossHitKillInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgWorldBossKillInfo)msg;
        _worldBossModel.BossInfoHelper.UpdateWorldBossHitKillHistory(vo.id, vo.kills);
        EventManager.Send(EventEnum.OnWorldBossHitKillInfoUpdate);
    }

    //请求掉落日志
    public void ReqWorldBossDropInfo()
    {
        MsgReqWorldBossDropInfo msg = new MsgReqWorldBossDropInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenWorldBossDropInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgWorldBossDropInfo)msg;
        _worldBossModel.BossInfoHelper.UpdateWorldBossDropHistory(vo.drops);
            // Raises the same event as the abyss drop reply, so the drop panel refreshes for
            // either boss type.
            EventManager.Send(EventEnum.OnWorldBossDropInfoUpdate);
    }

    /// <summary>
    /// 请求进入世界boss
    /// id为boss_base_config配置ID
    /// </summary>
    /// <param name="id"></param>
    public void ReqEnterWorldBoss(uint id,uint type=0)
    {
        MsgReqEnterWorldBoss msg = new MsgReqEnterWorldBoss();
        msg.id = id;
        // type is 0 when the caller leaves it out.
        msg.type = type;
        NetManager.SendMsg(msg);
    }

    //请求购买打宝次数
    public void ReqWorldBossRewardChanceBuy(int num)
    {
        MsgReqWorldBossBuy msg = new MsgReqWorldBossBuy();
        // Sends the count chosen in the buy panel. The reply handler overwrites both counters with
        // the server's values instead of adding to them locally.
        msg.times = num;
        NetManager.SendMsg(msg);
    }
    private void ListenWorldBossBuy(Msg msg, BaseConnector connector)
    {
        var vo = (MsgWorldBossBuy)msg;
        _worldBossModel.BossInfoHelper.RewardBuyTimes = vo.buy_times;
        _worldBossModel.BossInfoHelper.LeftRewardTimes = vo.times;
        EventManager.Send(EventEnum.OnWorldBossInfoUpdate);
    }
    private void ListenWorldBossPlayerDead(Msg msg, BaseConnector connector)
    {
        var vo = (MsgWorldBossPlayerDead)msg;
        _worldBossModel.ReliveHelper.ReliveNum = vo.times;
        _worldBossModel.ReliveHelper.KillName = vo.killer_name;
        // Any non-zero fearless value allows a normal revive.
        _worldBossModel.ReliveHelper.CanNormalRelive = vo.fearless != 0;
        // The revive data is stored before the window opens, so the window can read it from
        // ReliveHelper.
        UIManager.Instance.ShowWnd<WndWorldBossRelive>();

    }

    private void ListenWorldBossHomePlayerdead(Msg msg, BaseConnector connector)
    {
        MsgHomeWorldBossPlayerDead vo = msg as MsgHomeWorldBossPlayerDead;
        // The message is ignored outside the home battle scene, so no revive window appears
        // elsewhere.
        if (SceneControl.IsInWorldBossHomeBattleScene)
        {
            ViewManager.Get<WndWorldBossHomeRelive>().Show(vo.time);
        }
    }

    private void ListenWorldBossLeaveTick(Msg msg, BaseConnector connector)
    {
        MsgWorldBossLeaveTick vo = msg as MsgWorldBossLeaveTick;
        // Turns the relative time into an absolute close time. For example, server time 1000 plus
        // vo.time 30 stores 1030.
        _worldBossModel.WorldBossDungeonCloseTime = (uint)Util.GetServerTime() + vo.time;
        UIManager.Instance.ShowWnd<WndWorldBossBattleOver>();
    }

    private void ListenWorldBossRollStart(Msg msg, BaseConnector connector)
    {
        MsgWorldBossRollStart vo = msg as MsgWorldBossRollStart;  
        // The roll id and items are stored first so the roll window has them when it opens.
        // SendWorldBossRollOp later returns the player's choice for one item under the same roll
        // id.
        _worldBossModel.RollHelper.UpdateRolleInfo(vo.roll_uid, vo.items);
        UIManager.Instance.ShowWnd<WndWorldBossRoll>();
    }

    //掷骰子结果
    public void SendWorldBossRollOp(uint rollId, uint itemId, uint op)
    {
        MsgWorldBossRollOp msg = new MsgWorldBossRollOp();
        msg.roll_uid = rollId;
        msg.item_id = itemId;
        msg.op = op;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// 请求个人boss信息
    /// </summary>
    public void ReqPersonBossInfo()
    {
        MsgReqPersonBossInfo msg = new MsgReqPersonBossInfo();
        NetManager.SendMsg(msg);
    }
    private void ListenPersonBossInfo(Msg msg, BaseConnector connector)
    {
        var vo = msg as MsgPersonBossInfo;
        _worldBossModel.BossInfoHelper.LeftPersonRewardTimes = vo.times;
        EventManager.Send(EventEnum.OnWorldBossPersonInfoUpdate);
    }

    //请求进入个人boss
    public void ReqEnterPersonBoss(uint id,int ticketNum)
    {
        MsgPersonBossChallenge msg = new MsgPersonBossChallenge();
        msg.boss_id = id;
        // ticketNum goes into the message's ticker field.
        msg.ticker = ticketNum;
        NetManager.SendMsg(msg);
    }

    private void ListenWorldBossBackTeam(Msg msg, BaseConnector connector)
    {
        var vo = msg as MsgWorldBossBackTeam;
        uint bossId = vo.boss_id;
        // Inside the battle scene, the walk to the boss starts immediately. Outside it, only the
        // boss id is recorded.
        if (_worldBossModel.IsInWorldBossBattleScene())
        {
            //切换场景跳转中的标识
            _worldBossModel.IsIgnoreFollowTeam = true;
            // IsIgnoreFollowTeam is true only while this synchronous call runs and is reset right
            // after it returns.
            ControlManager.Get<WorldBossControl>().WalkToWorldBoss(bossId);
            _worldBossModel.IsIgnoreFollowTeam = false;
        }
        else
        {
            // Recorded instead of walking because the player is not in the battle scene.
            _worldBossModel.WalkToBossId = bossId;
        }
    }

    /// <summary>
    /// 请求boss掉落归属
    /// </summary>
    public void ReqBossDropList()
    {
        MsgWorldBossDropPlayerListRequest msg = new MsgWorldBossDropPlayerListRequest();
        NetManager.SendMsg(msg);
    }

    private void ListenBossDropList(Msg msg, BaseConnector connector)
    {
        var vo = msg as MsgWorldBossDropPlayerListResponse;
        // The player list is passed as the event payload and is not stored in the model.
        EventManager.Send(EventEnum.OnBossDropListUpdate, vo.obj_list);
    }

    #region 王渊界

    //请求boss信息
    public void ReqAbyssBossInfo()
    {
        MsgRequestAbyssBossInfo msg = new MsgRequestAbyssBossInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenAbyssBossInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgResponseAbyssBossInfo)msg;
        // Abyss info reuses the world-boss base-info path and event, but sets no reward counters.
        _worldBossModel.BossInfoHelper.UpdateWorldBossBaseInfo(vo.boss);
        EventManager.Send(EventEnum.OnWorldBossInfoUpdate);
    }

    private void ListenAbyssBossChanged(Msg msg, BaseConnector connector)
    {
        var vo = msg as MsgResponseAbyssBossChange;
        _worldBossModel.BossInfoHelper.UpdateWorldBossBaseInfo(vo.boss);
        EventManager.Send(EventEnum.OnWorldBossInfoUpdate);
    }

    //请求boss击杀信息
    public void ReqAbyssBossHitKillInfo(uint id)
    {
        MsgRequestAbyssBossKillInfo msg = new MsgRequestAbyssBossKillInfo();
        msg.id = id;
        NetManager.SendMsg(msg);
    }

    private void ListenAbyssBossHitKillInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgResponseAbyssBossKillInfo)msg;
        // Shares the world-boss kill-history storage and event, so the same views show abyss
        // kills.
        _worldBossModel.BossInfoHelper.UpdateWorldBossHitKillHistory(vo.id, vo.kills);
        EventManager.Send(EventEnum.OnWorldBossHitKillInfoUpdate);
    }

    //请求掉落日志
    public void ReqAbyssBossDropInfo()
    {
        MsgRequestAbyssBossDropInfo msg = new MsgRequestAbyssBossDropInfo();
        NetManager.SendMsg(msg);
    }

    private void ListenAbyssBossDropInfo(Msg msg, BaseConnector connector)
    {
        var vo = (MsgResponseAbyssBossDropInfo)msg;
        _worldBossModel.BossInfoHelper.UpdateWorldBossDropHistory(vo.drops);
        EventManager.Send(EventEnum.OnWorldBossDropInfoUpdate);
    }

    /// <summary>
    /// 请求进入王渊界boss
    /// id为boss_base_config配置ID
    /// </summary>
    /// <param name="id"></param>
    public void ReqEnterAbyssBoss(uint id)
    {
        MsgRequestEnterAbyssBoss msg = new MsgRequestEnterAbyssBoss();
        msg.id = id;
        NetManager.SendMsg(msg);
    }

    private void ListenAbyssBossJoinNum(Msg msg, BaseConnector connector)
    {
        var vo = (MsgResponseAbyssBossJoinNum)msg;
        // Stores the join count as an int, then raises the drop-info event rather than the info
        // event, which makes an open drop panel reload its list.
        _worldBossModel.BossInfoHelper.LeftAbyssBossRewardTimes = (int)vo.join_num;
        EventManager.Send(EventEnum.OnWorldBossDropInfoUpdate);
    }
    #endregion
}
