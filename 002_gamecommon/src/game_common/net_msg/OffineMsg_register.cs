/*
 * Registers item and the five offline and auto-eat message types with MsgFactory. Each is
 * registered under the same id its own constructor assigns to MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  public class OffineMsg_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<item>(3237062579u);
      MsgFactory.RegCreator<MsgChangeAutoEatState>(3214529310u);
      MsgFactory.RegCreator<MsgRequestOfflineData>(2195780107u);
      MsgFactory.RegCreator<MsgResponseOfflineData>(567995354u);
      MsgFactory.RegCreator<MsgRequesteOfflineTime>(2263677524u);
      MsgFactory.RegCreator<MsgResponseOfflineTime>(3820847356u);
    }
  }
}
