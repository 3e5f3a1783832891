/*
 * Holds one card configuration record as a protobuf message with seven optional fields, numbered 1
 * to 7, which Read and Write match by number. Read walks the field headers in the stream and
 * assigns each known number to its field. Any other number goes to the Lua helpers and lands in
 * the extend table, so fields this class does not declare are kept as Lua data instead of being
 * lost. Write emits only the fields that differ from their zero or empty default, in ascending
 * field order. The MsgId set by the constructor is passed to the Lua helpers.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"CardConfigInfo")]
public class CardConfigInfo : ProtoBuf.Net.Msg {
  /// <summary>
  /// Lua table for field numbers outside 1 to 7. Read creates it only when the first such field
  /// appears, so it stays null after reading a message that holds only known fields.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint id;

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_id;

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string platform = "";

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"card_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string card_name = "";

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"card_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_type;

  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"use_limit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int use_limit;

  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"award_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string award_list = "";
    public CardConfigInfo()
    {
        this.MsgId = 3651288176;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Cleared first so that a reused instance does not keep unknown fields from an earlier
    // message.
    extend = null;
    int num;
    // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields missing
    // from the stream are not assigned, so they keep whatever value the instance already had.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // Read as unsigned to match WriteUInt32 in Write, so a value such as 3000000000
          // round-trips without turning negative.
          id = reader.ReadUInt32();
          break;
        case 2:
          card_id = reader.ReadInt32();
          break;
        case 3:
          platform = reader.ReadString();
          break;
        case 4:
          card_name = reader.ReadString();
          break;
        case 5:
          card_type = reader.ReadInt32();
          break;
        case 6:
          use_limit = reader.ReadInt32();
          break;
        case 7:
          award_list = reader.ReadString();
          break;
        default:
          // Field numbers not handled above fall through to here.
          var luaEnv = LuaManager.Instance.LuaEnv;
          if (extend == null) {
              // The table is created once per Read call, on the first unknown field. Later unknown
              // fields reuse it.
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          // ReadFieldItem reads the value for field num from the reader into extend, so the loop
          // can move on to the next header.
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // A field is written only when its value is not the default, which matches the DefaultValue
    // attribute. For example, id = 0 writes nothing, and id = 7 writes the header for field 1
    // followed by the varint 7.
    if(id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32((uint) id, writer);
    }
    if(card_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      // Because the format is TwosComplement rather than ZigZag, a negative card_id such as -1
      // goes out as a full 10-byte varint under the protobuf encoding.
      ProtoBuf.ProtoWriter.WriteInt32((int) card_id, writer);
    }
    if(platform != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) platform, writer);
    }
    if(card_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) card_name, writer);
    }
    if(card_type != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) card_type, writer);
    }
    if(use_limit != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) use_limit, writer);
    }
    if(award_list != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) award_list, writer);
    }
  }
}

}
