/*
 * A protobuf sub-message with two fields, an int item_id and a double num, used for the items list
 * of MsgResponseOfflineData. Read assigns fields 1 and 2 and passes any other number to Lua
 * through LuaProtoUtility. Write skips zero values.
 */
using System.ComponentModel;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable, ProtoContract(Name = @"item")]
  public class item : Msg
  {
    /// <summary>
    /// Holds field numbers other than 1 and 2, as a Lua table. It stays null until Read meets one.
    /// </summary>
    public LuaTable extend = null;
    
    public item()
    {
      this.MsgId = 3237062579u;
    }
    [ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int item_id;

    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(double))]
    public double num;

    public override void Read(ProtoReader reader)
    {
      // Reset so that unknown fields from an earlier decode of this instance are dropped.
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.item_id = reader.ReadInt32();
            break;
          }
          case 2:
          {
            // ReadDouble reads the eight-byte value that Write sends with WireType.Fixed64.
            this.num = reader.ReadDouble();
            break;
          }
          default:
          {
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
      if (this.item_id != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.item_id, writer);
      }
      // Comparing with 0d also drops negative zero, so a num of -0 reads back as 0.
      if (this.num != 0d)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed64, writer);
        ProtoWriter.WriteDouble(this.num, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
