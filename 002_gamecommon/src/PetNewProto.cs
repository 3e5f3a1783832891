/*
 * Builds each pet request message from its arguments and sends it through NetManager.SendMsg. It
 * keeps no state; results come back as sync-data changes handled in PetNewLogicMain.
 */
using game_common.net_msg;
using System.Collections.Generic;




/// <summary>
/// 宠物协议
/// </summary>
public class PetNewProto
{

    #region----------发送协议------------------



    /// <summary>
    /// 发送提升经验
    /// </summary>
    public void MsgRequestUpLevel(List<ExpItems> items, int type)
    {
        NetManager.SendMsg(new MsgRequestUpLevel()

        {
            items = items,
            type = type,
        });
    }


    /// <summary>
    /// 发送提升星级
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="num"></param>
    public void MsgRequestUpStar(int itemId,int num)
    {
        NetManager.SendMsg(new MsgRequestUpStart()
        {
            item_id = itemId,
            num     = num,
        });
    }


    /// <summary>
    /// 发送转化宠物协议
    /// </summary>
    /// <param name="petId"></param>
    public void MsgRequestTrans(int petId)
    {
        NetManager.SendMsg(new MsgRequestTrans()
        {
            pet_id = petId,
        });
    }


    /// <summary>
    /// 发送请求切换宠物
    /// </summary>
    public void MsgRequestChangePet(int petId,PetNewReqChangePetType changeType)
    {
        // The enum value is sent as its integer in the from field.
        NetManager.SendMsg(new MsgRequestChangePet()
        {
            pet_id = petId,
            from = (int)changeType,
        });
    }


    /// <summary>
    /// 洗练
    /// </summary>
    public void MsgRequestRefine(int itemId,int count)
    {
        NetManager.SendMsg(new MsgRequestRefine()
        {
            item_id = itemId,
            num = count,
        });
    }


    /// <summary>
    /// 请求宠物状态显示或者不显示
    /// </summary>
    public void MsgRequestHandleShow(bool isShow)
    {
        // The bool is sent as 1 or 0, the same encoding UpdatePetClientStruct reads back from
        // is_show.
        NetManager.SendMsg(new MsgRequestHandleShow()
        {
            is_show = (isShow == true ? 1 : 0),
        });
    }



    #endregion
}
