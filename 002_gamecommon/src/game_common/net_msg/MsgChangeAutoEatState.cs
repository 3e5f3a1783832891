/*
 * A message with no protobuf fields. The constructor sets the MsgId it is registered under, and
 * Read and Write neither consume nor emit any field.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable, ProtoContract(Name = @"MsgChangeAutoEatState")]
  public class MsgChangeAutoEatState : Msg
  {
    public LuaTable extend = null;
    
    public MsgChangeAutoEatState()
    {
      this.MsgId = 3214529310u;
    }
    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }
  }
} // end of namespace game_common.net_msg
