/*
 * Registers OpenServerActivity with MsgFactory under the same id its constructor assigns to MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  public class OpenServerActivityData_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<OpenServerActivity>(3946694698u);
    }
  }
}
