/*
 * Sends anti-addiction data and ID card verification requests to the server, and re-broadcasts the
 * two replies as OnReceiveAddictionData and OnReceiveVerifyResult events. Init must run for the
 * replies to be routed here.
 */
using game_common.net_msg;
using UnityEngine;

public class AntiaddictionMsg : ModelBase {

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgResponseAddictionData>(RecAddictionData);
        MsgRouter.instance.AddMsgListener<MsgResponseVerifyResult>(RecVerifyResult);
    }


    /// <summary>
    /// 请求防沉迷数据
    /// </summary>
    public void ReqAddictionData()
    {
        MsgRequestAddictionData Msg = new MsgRequestAddictionData();
        NetManager.SendMsg(Msg);
    }
    public void ReqVerfiyAddiction(string id_card)
    {
        MsgRequestVerfiyAddiction msg = new MsgRequestVerfiyAddiction();
        msg.id_card = id_card;
        NetManager.SendMsg(msg);
    }

    void RecAddictionData(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        // The as cast yields null for a message of another type, and that null is still sent on.
        MsgResponseAddictionData msg = m as MsgResponseAddictionData;
        EventManager.Send(EventEnum.OnReceiveAddictionData, msg);
    }
    void RecVerifyResult(ProtoBuf.Net.Msg m, BaseConnector connector)
    {
        EventManager.Send(EventEnum.OnReceiveVerifyResult, m);
    }
}
