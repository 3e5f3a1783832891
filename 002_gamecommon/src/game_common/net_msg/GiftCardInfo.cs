/*
 * Describes a gift card as a protobuf message with eight optional fields: card identity, name and
 * type, a use limit, award and server strings, and a start and end time. Read loops over field
 * headers, fills the declared fields by number, and sends every other field number through
 * LuaProtoUtility into the lazily built extend table. Write sends back only the fields whose
 * values are not zero or empty, ordered by field number, so a freshly constructed instance writes
 * an empty body. The MsgId set in the constructor is also the id passed to the Lua helpers for
 * unknown fields.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"GiftCardInfo")]
public class GiftCardInfo : ProtoBuf.Net.Msg {
  /// <summary>
  /// Holds fields with numbers other than 1 to 8. It stays null unless the last Read met at least
  /// one such field.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_id;

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"card_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string card_name = "";

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"card_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_type;

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"use_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int use_limit;

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string award_list = "";

  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"server_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string server_list = "";

  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int start_time;

  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int end_time;
    public GiftCardInfo()
    {
        this.MsgId = 500085188;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Reset so that extend describes only the message just read, not one read earlier into the
    // same instance.
    extend = null;
    int num;
    // Each pass consumes one field, and a header of 0 marks the end. Because known fields are only
    // ever assigned, one missing from the stream keeps its previous value in a reused instance.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          card_id = reader.ReadInt32();
          break;
        case 2:
          card_name = reader.ReadString();
          break;
        case 3:
          card_type = reader.ReadInt32();
          break;
        case 4:
          use_limit = reader.ReadInt32();
          break;
        case 5:
          award_list = reader.ReadString();
          break;
        case 6:
          server_list = reader.ReadString();
          break;
        case 7:
          // start_time and end_time are signed 32-bit values read with ReadInt32, the same as the
          // other integer fields.
          start_time = reader.ReadInt32();
          break;
        case 8:
          end_time = reader.ReadInt32();
          break;
        default:
          // Reached for any field number this class does not declare, for example 9.
          var luaEnv = LuaManager.Instance.LuaEnv;
          if (extend == null) {
              // Created on the first unknown field only, so a message with several unknown fields
              // shares one table.
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          // Consumes the field's value from the reader and stores it in extend under number num.
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // Each block tests against the field's default, so zero or empty values are left out of the
    // stream entirely. A reader of this class then gets the default back, because the initializers
    // give the same values.
    if(card_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) card_id, writer);
    }
    if(card_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) card_name, writer);
    }
    if(card_type != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) card_type, writer);
    }
    if(use_limit != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) use_limit, writer);
    }
    if(award_list != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) award_list, writer);
    }
    if(server_list != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) server_list, writer);
    }
    // For example, start_time = 0 is skipped, while start_time = 100 writes the header for field 7
    // with varint wire type and then 100.
    if(start_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) start_time, writer);
    }
    if(end_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) end_time, writer);
    }
  }
}

}
