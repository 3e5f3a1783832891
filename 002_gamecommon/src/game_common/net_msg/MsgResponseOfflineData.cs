/*
 * Decodes and encodes a protobuf message with four ints, a list of item sub-messages, a float, a
 * bool and a uint. Read loops over field headers, assigns the eight known field numbers, and
 * passes any other number to LuaProtoUtility, which collects it in extend. Write emits only values
 * that differ from their defaults. Each item is written as its own length-delimited field 5 entry.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable, ProtoContract(Name = @"MsgResponseOfflineData")]
  public class MsgResponseOfflineData : Msg
  {
    /// <summary>
    /// Holds fields whose numbers this class does not handle, as a Lua table. It stays null until
    /// Read meets such a field.
    /// </summary>
    public LuaTable extend = null;
    
    public MsgResponseOfflineData()
    {
      this.MsgId = 567995354u;
    }
    [ProtoMember(1, IsRequired = false, Name=@"on_hook_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int on_hook_time;

    [ProtoMember(2, IsRequired = false, Name=@"rest_time", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rest_time;

    [ProtoMember(3, IsRequired = false, Name=@"old_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int old_level;

    [ProtoMember(4, IsRequired = false, Name=@"new_level", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int new_level;

    /// <summary>
    /// Starts as an empty list, so Read and the helper can clear it and add to it without a null
    /// check.
    /// </summary>
    [ProtoMember(5, Name=@"items", DataFormat = DataFormat.Default)]
    public List<item> items = new List<item>();

    /// <summary>
    /// Sent as a four-byte float, matching WireType.Fixed32 in Write and ReadSingle in Read.
    /// </summary>
    [ProtoMember(6, IsRequired = false, Name=@"ratio", DataFormat = DataFormat.FixedSize)]
    [DefaultValue(default(float))]
    public float ratio;

    [ProtoMember(7, IsRequired = false, Name=@"auto_eat_state", DataFormat = DataFormat.Default)]
    [DefaultValue(default(bool))]
    public bool auto_eat_state;

    [ProtoMember(8, IsRequired = false, Name=@"rest_exp", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(UInt32))]
    public UInt32 rest_exp;

    public override void Read(ProtoReader reader)
    {
      // Reset so that unknown fields from a previous decode of this instance are dropped.
      extend = null;
      int num;
      // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.on_hook_time = reader.ReadInt32();
            break;
          }
          case 2:
          {
            this.rest_time = reader.ReadInt32();
            break;
          }
          case 3:
          {
            this.old_level = reader.ReadInt32();
            break;
          }
          case 4:
          {
            this.new_level = reader.ReadInt32();
            break;
          }
          case 5:
          {
            // Saved so the loop below keeps reading items for as long as the next header is field
            // 5 again.
            var fieldnum = reader.FieldNumber;
            // Because the list is cleared here, if field 5 appears in two separate runs with
            // another field in between, only the items of the last run remain.
            this.items.Clear();
            do
            {
              // Each item is length-prefixed. StartSubItem and EndSubItem bound the read so that
              // item.Read stops at that item's end.
              SubItemToken token = ProtoReader.StartSubItem(reader);
              var nitems = new item();
              nitems.Read(reader);
              this.items.Add(nitems);
              ProtoReader.EndSubItem(token, reader);
            } while (reader.TryReadFieldHeader(fieldnum));
            break;
          }
          case 6:
          {
            this.ratio = reader.ReadSingle();
            break;
          }
          case 7:
          {
            this.auto_eat_state = reader.ReadBoolean();
            break;
          }
          case 8:
          {
            this.rest_exp = reader.ReadUInt32();
            break;
          }
          default:
          {
            // Any other field number goes to Lua. The table is created once, on the first unknown
            // field, and ReadFieldItem reads the value into it.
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
      // Zero, 0f and false are skipped, so the receiver reads them as absent and keeps its own
      // defaults.
      if (this.on_hook_time != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.on_hook_time, writer);
      }
      if (this.rest_time != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.rest_time, writer);
      }
      if (this.old_level != 0)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.old_level, writer);
      }
      if (this.new_level != 0)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.new_level, writer);
      }
      // Each item gets its own header and length prefix, so three items write field 5 three times,
      // and an empty list writes nothing.
      if(this.items != null)
      {
        foreach (var i in this.items)
        {
          ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
          SubItemToken token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Comparing with 0f also skips negative zero, while NaN is unequal to 0f and so is written.
      if (this.ratio != 0f)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Fixed32, writer);
        ProtoWriter.WriteSingle(this.ratio, writer);
      }
      if (this.auto_eat_state)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(this.auto_eat_state, writer);
      }
      if (this.rest_exp != 0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.rest_exp, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
