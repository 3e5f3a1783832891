/*
 * A protobuf message with four optional fields: an int rest_time, a float ratio, a bool
 * auto_eat_state and a uint rest_exp. Read assigns field numbers 1 to 4 and stores any other
 * number in a Lua table through LuaProtoUtility. Write emits a field only when it differs from its
 * default, so a message with all defaults encodes to nothing.
 */
using System.ComponentModel;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable, ProtoContract(Name = @"MsgResponseOfflineTime")]
  public class MsgResponseOfflineTime : Msg
  {
    /// <summary>
    /// Holds field numbers other than 1 to 4, as a Lua table. It stays null until Read meets one.
    /// </summary>
    public LuaTable extend = null;
    
    public MsgResponseOfflineTime()
    {
      this.MsgId = 3820847356u;
    }
    [ProtoMember(1, IsRequired = false, Name=@"rest_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rest_time;

    [ProtoMember(2, IsRequired = false, Name=@"ratio", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float ratio;

    [ProtoMember(3, IsRequired = false, Name=@"auto_eat_state", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool auto_eat_state;

    [ProtoMember(4, IsRequired = false, Name=@"rest_exp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(UInt32))]
    public UInt32 rest_exp;

    public override void Read(ProtoReader reader)
    {
      // Reset so that fields Lua kept from an earlier decode of this instance are dropped.
      extend = null;
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.rest_time = reader.ReadInt32();
            break;
          }
          case 2:
          {
            // ReadSingle reads the four-byte float that Write sends with WireType.Fixed32.
            this.ratio = reader.ReadSingle();
            break;
          }
          case 3:
          {
            this.auto_eat_state = reader.ReadBoolean();
            break;
          }
          case 4:
          {
            this.rest_exp = reader.ReadUInt32();
            break;
          }
          default:
          {
            // Unknown numbers go to Lua. The table is created on the first one, and each later one
            // is read into the same table.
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
      if (this.rest_time != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.rest_time, writer);
      }
      // Comparing with 0f also skips negative zero, while NaN is unequal to 0f and so is written.
      if (this.ratio != 0f)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(this.ratio, writer);
      }
      // Only true is written. False is left out and reads back as the default false.
      if (this.auto_eat_state)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(this.auto_eat_state, writer);
      }
      if (this.rest_exp != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.rest_exp, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
