using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using game_common.net_msg;

/// <summary>
/// Dye screen data: the colour lists the dye window shows and the dye/wardrobe requests it sends.
/// The lists start empty and hold only what the model is given; wardrobe data arrives with the
/// closet response and is passed on through EventEnum.RefuseWardRobe.
/// </summary>
public class DyeModel : ModelBase
{
    public List<List<string>> hairlistData = new List<List<string>>();
    public List<List<string>> clothlistData = new List<List<string>>();
    public List<List<string>> peishilistData = new List<List<string>>();
    public List<List<string>> weaponlistData = new List<List<string>>();
    public List<List<string>> weapon1listData = new List<List<string>>();
    public List<List<string>> fontlistData = new List<List<string>>();

    /// <summary>
    /// Cleared by the dye window when it hides.
    /// </summary>
    public bool isNeedRefuse;

    public override void Init()
    {
        base.Init();
        MsgRouter.instance.AddMsgListener<MsgCheckClosetResponse>(OnMsgCheckClosetResponse);
    }

    /// <summary>
    /// Called before the window reads the lists; the lists keep what the model already holds.
    /// </summary>
    public void InitData()
    {
    }

    /// <summary>
    /// Cost of a colour selection; no cost table is known on this side, so it is 0.
    /// </summary>
    public int GetCostByIndex(int costIndex, int hair, int clothes, int peishi, int weapon, int weapon1)
    {
        return 0;
    }

    public void SaveDyeSetting(int hair, int clothes, int peishi, int weapon, int weapon1, int cost1, int cost2, int useType)
    {
        var msg = new MsgDyeResquest();
        msg.dye_info = new DyeData();
        msg.dye_info.hair = hair;
        msg.dye_info.clothes = clothes;
        msg.dye_info.peishi = peishi;
        msg.dye_info.weapon = weapon;
        msg.dye_info.weapon1 = weapon1;
        msg.use_type = useType;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Asks for the wardrobe; the answer comes back through OnMsgCheckClosetResponse.
    /// </summary>
    public void MsgDyeResquestWardrobeSend()
    {
        NetManager.SendMsg(new MsgCheckClosetResquest());
    }

    public void DelOldDye(int index)
    {
        var msg = new MsgDeleteDyeResquest();
        msg.index = index;
        NetManager.SendMsg(msg);
    }

    /// <summary>
    /// Puts the saved dye of wardrobe slot index back on.
    /// </summary>
    public void ReplaceOldDye(int index)
    {
        var msg = new MsgConvertDyeResquest();
        msg.index = index;
        NetManager.SendMsg(msg);
    }

    public void OnMsgCheckClosetResponse(Msg m, BaseConnector connector)
    {
        var res = m as MsgCheckClosetResponse;
        if (res == null || res.closet_info == null)
            return;
        EventManager.Send(EventEnum.RefuseWardRobe, res.closet_info);
    }
}
