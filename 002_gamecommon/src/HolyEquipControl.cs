/*
 * Sends holy equipment requests for dress, undress, compose, bag fix and suit change, and
 * registers listeners for the dress, undress and compose responses. Only compose responses are
 * passed on, as an EquipComposeUpdate event that carries the compose id and result.
 * HolyEquipStarVo pairs a star value with a count.
 */
using UnityEngine;
using System.Collections.Generic;
using game_common.net_msg;
using ProtoBuf.Net;

public class HolyEquipStarVo
{
    public int star;
    public int num;
}

public class HolyEquipControl : ControlBase
{
    public override void Init()
    {
        base.Init();

        RegistListener();
    }

    public override void Update()
    {
        
    }

    public override void ClearOnChangeRole()
    {
    }

    public void RegistListener()
    {
        // Listeners are added once, in Init; ClearOnChangeRole leaves them registered.
        MsgRouter.instance.AddMsgListener<MsgResponseHolyDress>(ResponseHolyDress);
        MsgRouter.instance.AddMsgListener<MsgResponseHolyUnDress>(ResponseHolyUnDress);
        MsgRouter.instance.AddMsgListener<MsgResponseHolyCompose>(ResponseHolyCompose);
    }

    public void RequestHolyDress(int bag_index)
    {
        // The bag index is sent as given, without any check on the client.
        NetManager.SendMsg(new MsgRequestHolyDress() { bag_index = bag_index});
    }

    public void ResponseHolyDress(Msg msg, BaseConnector connector)
    {
        
    }

    public void RequestHolyUnDress(int bag_index)
    {
        NetManager.SendMsg(new MsgRequestHolyUnDress() { bag_index = bag_index });
    }

    public void ResponseHolyUnDress(Msg msg, BaseConnector connector)
    {
        
    }

    public void RequestHolyCompose(int composeId, List<int> slotList)
    {
        //发送
        NetManager.SendMsg(new MsgRequestHolyCompose() { compose_id = composeId, items = slotList });
    }

    public void ResponseHolyCompose(Msg msg, BaseConnector connector)
    {
        MsgResponseHolyCompose result = (MsgResponseHolyCompose)msg;
        // The response fields are copied into an EquipComposeInfo, so listeners get the compose id
        // and result without reading the network message.
        EventManager.Send(EventEnum.EquipComposeUpdate, new EquipComposeInfo(){compose_id = result.compose_id, result = result.result});
    }

    public void RequestHolyBagFix()
    {
        MsgRequestHolyBagFix data = new MsgRequestHolyBagFix();
        NetManager.SendMsg(data);
    }

    public void RequestChangeHolySuit(int holyId)
    {
        NetManager.SendMsg(new MsgRequestChangeHolySuit() { holy_id = holyId });
    }
}
