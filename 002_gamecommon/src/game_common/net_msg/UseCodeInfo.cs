/*
 * Records one code-use entry as a protobuf message with twelve optional fields: code and card
 * details, a time window, a status, world and role identifiers, names, and a log time. Read
 * consumes field headers until the stream ends, assigns fields 1 to 12 by number, and passes any
 * other number to LuaProtoUtility, which stores it in the extend table built on demand. Write
 * walks the fields in ascending number and emits each one only when it differs from its default of
 * 0 or "". Two fields, id and role_id, are unsigned and use the UInt32 read and write calls. The
 * other integers use signed Int32 calls.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"UseCodeInfo")]
public class UseCodeInfo : ProtoBuf.Net.Msg {
  /// <summary>
  /// Created by Read only for fields numbered outside 1 to 12. Otherwise it is null after Read.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint id;

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string code = "";

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_id;

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"card_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string card_name = "";

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int start_time;

  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int end_time;

  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int status;

  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int world_id;

  [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint role_id;

  [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string role_name = "";

  [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string account_name = "";

  [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int log_time;
    public UseCodeInfo()
    {
        this.MsgId = 1377257008;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Reset so that a reused instance does not report unknown fields from the previous message.
    extend = null;
    int num;
    // Each iteration handles one field, and a header of 0 ends the message. Nothing resets the
    // declared fields, so any field missing from this stream keeps the value set earlier on the
    // instance.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          id = reader.ReadUInt32();
          break;
        case 2:
          code = reader.ReadString();
          break;
        case 3:
          card_id = reader.ReadInt32();
          break;
        case 4:
          card_name = reader.ReadString();
          break;
        case 5:
          start_time = reader.ReadInt32();
          break;
        case 6:
          end_time = reader.ReadInt32();
          break;
        case 7:
          // status is taken as a raw int. This class attaches no meaning to particular values.
          status = reader.ReadInt32();
          break;
        case 8:
          world_id = reader.ReadInt32();
          break;
        case 9:
          // Must stay ReadUInt32 to match WriteUInt32 below, or large role ids would change sign
          // on the way in.
          role_id = reader.ReadUInt32();
          break;
        case 10:
          role_name = reader.ReadString();
          break;
        case 11:
          account_name = reader.ReadString();
          break;
        case 12:
          log_time = reader.ReadInt32();
          break;
        default:
          // Every field number the switch does not list, for example 13, is routed here.
          var luaEnv = LuaManager.Instance.LuaEnv;
          if (extend == null) {
              // Built at most once per Read, keyed to this message's MsgId, and reused for any
              // further unknown fields.
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          // Consumes the field value so the next ReadFieldHeader call starts at the following
          // field.
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // Fields are written in number order, and only when non-default. For example, with only code =
    // "ABC" and status = 2 set, the output holds field 2 as a length-delimited string and field 7
    // as varint 2, and nothing else.
    if(id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32((uint) id, writer);
    }
    if(code != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) code, writer);
    }
    if(card_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) card_id, writer);
    }
    if(card_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) card_name, writer);
    }
    if(start_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) start_time, writer);
    }
    if(end_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) end_time, writer);
    }
    // status = 0 is omitted, so a receiver reading into a fresh instance sees 0, while one reading
    // into a reused instance keeps its old status.
    if(status != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) status, writer);
    }
    if(world_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) world_id, writer);
    }
    // A non-zero role_id is sent as an unsigned varint, the same form the reader expects through
    // ReadUInt32.
    if(role_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32((uint) role_id, writer);
    }
    if(role_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) role_name, writer);
    }
    if(account_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) account_name, writer);
    }
    // The last field written. Unknown fields held in extend are not written back out by this
    // method.
    if(log_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) log_time, writer);
    }
  }
}

}
