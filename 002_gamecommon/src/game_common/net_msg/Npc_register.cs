/*
 * Registers SceneNpc with MsgFactory under the same id that its constructor assigns to MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  public class Npc_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<SceneNpc>(417013259u);
    }
  }
}
