/*
 * Registers five open-server message types with MsgFactory, each under a numeric id. For
 * MsgRequestTakeOpenServerActivityReward, that id equals the MsgId its constructor sets.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  public class OpenServerActivityMsg_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<MsgRequestTakeOpenServerActivityReward>(3936225546u);
      MsgFactory.RegCreator<MsgRequestOpenServiceReward>(4273201552u);
      MsgFactory.RegCreator<OpenServiceHighOneData>(633275612u);
      MsgFactory.RegCreator<MsgResponseOpenServiceHighData>(3413276029u);
      MsgFactory.RegCreator<MsgRequestOpenServiceHighData>(1642404719u);
    }
  }
}
