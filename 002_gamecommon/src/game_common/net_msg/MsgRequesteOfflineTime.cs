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
  [System.Serializable, ProtoContract(Name = @"MsgRequesteOfflineTime")]
  public class MsgRequesteOfflineTime : Msg
  {
    public LuaTable extend = null;
    
    public MsgRequesteOfflineTime()
    {
      this.MsgId = 2263677524u;
    }
    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }
  }
} // end of namespace game_common.net_msg
