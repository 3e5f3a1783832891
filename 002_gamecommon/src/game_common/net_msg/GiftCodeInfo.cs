/*
 * Models one gift code entry as a protobuf message with four optional fields: the code string, a
 * card id, a player value and a use time. Read pulls fields by number until ReadFieldHeader
 * reports the end, and hands any other number to the Lua helpers, which collect it in extend.
 * Write emits the non-default fields in order 1 to 4, so only populated fields take up space on
 * the wire.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"GiftCodeInfo")]
public class GiftCodeInfo : ProtoBuf.Net.Msg {
  /// <summary>
  /// Filled only by Read, and only for field numbers above 4 or otherwise unknown. Otherwise it is
  /// null.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"card_code", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string card_code = "";

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"card_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int card_id;

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"use_player", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int use_player;

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"use_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int use_time;
    public GiftCodeInfo()
    {
        this.MsgId = 2770207407;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Cleared on every Read so that leftovers from an earlier message cannot appear in this one.
    extend = null;
    int num;
    // Loops until the header number is 0. A field absent from the stream keeps the value the
    // instance held before.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          card_code = reader.ReadString();
          break;
        case 2:
          card_id = reader.ReadInt32();
          break;
        case 3:
          use_player = reader.ReadInt32();
          break;
        case 4:
          use_time = reader.ReadInt32();
          break;
        default:
          // The Lua state and translator come from the shared LuaManager instance, so Read relies
          // on that environment for unknown fields.
          var luaEnv = LuaManager.Instance.LuaEnv;
          if (extend == null) {
              // Built lazily, on the first unknown field of this Read.
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // card_code is written only when it is not "". A code of "" is therefore indistinguishable on
    // the wire from one that was never set.
    if(card_code != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) card_code, writer);
    }
    if(card_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) card_id, writer);
    }
    if(use_player != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) use_player, writer);
    }
    if(use_time != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) use_time, writer);
    }
  }
}

}
