/*
 * Request message with no fields. Its constructor sets the MsgId it is registered under, and Read
 * and Write are both empty, so the body carries nothing.
 */
using System;
using System.CodeDom.Compiler;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="MsgRequestAddAllItemToBag")]
  public class MsgRequestAddAllItemToBag : ProtoBuf.Net.Msg
  {

    public MsgRequestAddAllItemToBag()
    {
      MsgId = 1703170851;
    }

    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }

    public XLua.LuaTable extend;
  }


}
