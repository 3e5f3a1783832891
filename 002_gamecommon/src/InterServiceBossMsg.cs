/*
 * Network bridge for cross-server bosses and statues. Init registers a handler for each response
 * type with MsgRouter, then caches InterServiceBossModel. Req methods send requests through
 * NetManager. Most handlers write the response into the model's boss, statue or relive helpers and
 * then send an EventManager event so listeners can read the new state. The collect response is the
 * exception: it drives InterServiceBossControl directly.
 */
using UnityEngine;
using ProtoBuf.Net;
using BRIBETEC.Linq;
using game_common.net_msg;

public class InterServiceBossMsg : ModelBase
{
    private InterServiceBossModel _interServiceBossModel;

    public override void Init()
    {
        base.Init();
        RegistEvents();
        // The model is fetched after the listeners are registered, and every handler reads it
        // through this field.
        _interServiceBossModel = ModelManager.Get<InterServiceBossModel>();
    }

    private void RegistEvents()
    {
        MsgRouter.instance.AddMsgListener<MsgInterServiceBossInfo>(ListenInterServiceBossInfo);
        MsgRouter.instance.AddMsgListener<MsgInterServiceBossChange>(ListenInterServiceBossInfoChange);
        MsgRouter.instance.AddMsgListener<MsgInterServiceBossKillInfo>(ListenInterServiceBossHitKillInfo);
        MsgRouter.instance.AddMsgListener<MsgInterServiceBossDropInfo>(ListenInterServiceBossDropInfo);
        MsgRouter.instance.AddMsgListener<MsgRespStatueInfo>(ListenInterServiceStatueInfo);
        MsgRouter.instance.AddMsgListener<MsgRespCollectStatue>(ListenCollectInterServiceStatue);
        MsgRouter.instance.AddMsgListener<MsgInterServiceBossPlayerDead>(ListenInterServiceBossPlayerDead);
        MsgRouter.instance.AddMsgListener<MsgResponseInterBossGroup>(ListenInterServiceBossGroup);
    }

    public void ReqInterServiceBossInfo()
    {
        NetManager.SendMsg(new MsgReqInterServiceBossInfo());
    }

    private void ListenInterServiceBossInfo(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgInterServiceBossInfo;
        // The full info response also sets reward purchase and remaining-reward counts. The change
        // message in ListenInterServiceBossInfoChange updates only the boss entries.
        _interServiceBossModel.BossInfoHelper.RewardBuyTimes = respMsg.buy_times;
        _interServiceBossModel.BossInfoHelper.LeftRewardTimes = respMsg.times;
        _interServiceBossModel.BossInfoHelper.UpdateInterServiceBossBaseInfo(respMsg.boss);
        EventManager.Send(EventEnum.OnInterServiceBossInfoUpdate, null);
    }    

    private void ListenInterServiceBossInfoChange(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgInterServiceBossChange;
        _interServiceBossModel.BossInfoHelper.UpdateInterServiceBossBaseInfo(respMsg.boss);
        EventManager.Send(EventEnum.OnInterServiceBossInfoUpdate, null);
    }

    public void ReqInterServiceBossHitKillInfo(int id)
    {
        NetManager.SendMsg(new MsgReqInterServiceBossKillInfo {id = id});
    }

    private void ListenInterServiceBossHitKillInfo(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgInterServiceBossKillInfo;        
        // The boss id from the response selects which boss's kill history is replaced.
        _interServiceBossModel.BossInfoHelper.UpdateInterServiceBossHitKillHistory(respMsg.id, respMsg.kills);
        EventManager.Send(EventEnum.OnInterServiceBossHitKillInfoUpdate, null);
    }

    public void ReqInterServiceBossDropInfo()
    {
        NetManager.SendMsg(new MsgReqInterServiceBossDropInfo());
    }

    private void ListenInterServiceBossDropInfo(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgInterServiceBossDropInfo;
        _interServiceBossModel.BossInfoHelper.UpdateInterServiceBossDropHistory(respMsg.drops);
        EventManager.Send(EventEnum.OnInterServiceBossDropInfoUpdate, null);
    }

    /// <summary>
    /// type defaults to 0 when a caller passes only the boss id.
    /// </summary>
    public void ReqEnterInterServiceBoss(int id, int type = 0)
    {
        NetManager.SendMsg(new MsgReqEnterInterServiceBoss { id = id, type = type });
    }

    private void ListenInterServiceBossPlayerDead(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgInterServiceBossPlayerDead;
        _interServiceBossModel.ReliveHelper.ReliveNum = respMsg.times;
        _interServiceBossModel.ReliveHelper.KillName = respMsg.killer_name;
        // A nonzero fearless value allows normal relive. All three fields are set before the
        // relive window opens, so it reads this death's values.
        _interServiceBossModel.ReliveHelper.CanNormalRelive = respMsg.fearless != Constants.ZERO;
        UIManager.Instance.ShowWnd<WndWorldBossRelive>();
    }

    public void ReqInterServiceStatueInfo()
    {
        NetManager.SendMsg(new MsgReqStatueInfo());
    }

    private void ListenInterServiceStatueInfo(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgRespStatueInfo;
         // Statue state and collection counts arrive together and are applied in this order before
         // one update event.
         _interServiceBossModel.StatueInfoHelper.UpdateStatueInfo(respMsg.statues);
        _interServiceBossModel.StatueInfoHelper.UpdateStatueDropInfo(respMsg.collects);
        EventManager.Send(EventEnum.OnInterServiceStatueInfoUpdate, null);
    }

    public void ReqCollectInterServiceStatue(uint id)
    {
        NetManager.SendMsg(new MsgReqCollectStatue { id = id });
    }

    public void ReqCancelCollect()
    {
        NetManager.SendMsg(new MsgCancelCollectStatue());
    }

    private void ListenCollectInterServiceStatue(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgRespCollectStatue;
        // A zero code starts collecting the returned statue id. Any other code stops collection.
        if (respMsg.code == Constants.ZERO)
        {
            ControlManager.Get<InterServiceBossControl>().StartCollect(respMsg.id);
        }
        else
        {
            ControlManager.Get<InterServiceBossControl>().StopCollect();
        }
    }


    public void ReqInterServiceBossGroup()
    {
        NetManager.SendMsg(new MsgRequestInterBossGroup());
    }

    private void ListenInterServiceBossGroup(Msg msg, BaseConnector connector)
    {
        var respMsg = msg as MsgResponseInterBossGroup;
        // The group list is stored statically on the model. GetFloorGroup uses it, which changes
        // which statues the statue helper shows per floor.
        InterServiceBossModel.SetFloorGroupInfo(respMsg.group_list);
        EventManager.Send(EventEnum.OnInterServiceBossFloorGroupUpdate, null);
    }
}
