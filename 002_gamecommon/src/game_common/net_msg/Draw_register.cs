/*
 * Registers the three draw data types with MsgFactory, each under the same id its constructor
 * assigns as MsgId.
 */
using ProtoBuf.Net;
using ProtoBuf;

namespace game_common.net_msg
{
  public class Draw_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<ItemInfo>(3623765218);
      MsgFactory.RegCreator<RecordInfo>(1511091997);
      MsgFactory.RegCreator<DrawStruct>(3259968343);
    }

  }
}
