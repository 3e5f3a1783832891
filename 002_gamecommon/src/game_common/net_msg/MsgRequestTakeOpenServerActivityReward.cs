/*
 * A message with one int field, id, sent as protobuf field 1. Read decodes it and hands every
 * other field number to Lua. Write emits id only when it is non-zero.
 */
using System.ComponentModel;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable, ProtoContract(Name = @"MsgRequestTakeOpenServerActivityReward")]
  public class MsgRequestTakeOpenServerActivityReward : Msg
  {
    public LuaTable extend = null;
    
    public MsgRequestTakeOpenServerActivityReward()
    {
      this.MsgId = 3936225546u;
    }
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id;

    public override void Read(ProtoReader reader)
    {
      // Cleared first so that fields Lua kept from an earlier decode of this instance do not carry
      // over.
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.id = reader.ReadInt32();
            break;
          }
          default:
          {
            // Unknown field numbers go to Lua. The table is created on the first such field, keyed
            // by this message's MsgId, and each later one is read into it.
            LuaEnv l = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, num);
            break;
          }
        }
      }
    }

    public override void Write(ProtoWriter writer)
    {
      // Zero is omitted, so a reader cannot tell an absent id from id 0 and gets 0 either way.
      if (this.id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.id, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
