/*
 * Carries a returning-player record as a protobuf message with three optional fields: a user name
 * string, an integer for has_send_award and an unsigned pay_money amount. Read fills these by
 * field number and forwards unknown numbers through LuaProtoUtility into the extend table. Write
 * emits only the fields that are not at their default.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"OldPlayersReturnInfo")]
public class OldPlayersReturnInfo : ProtoBuf.Net.Msg {
  /// <summary>
  /// Null unless Read met a field numbered other than 1 to 3.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string user_name = "";

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"has_send_award", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int has_send_award;

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"pay_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint pay_money;
    public OldPlayersReturnInfo()
    {
        this.MsgId = 381276857;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Cleared each time so unknown fields from an earlier message on the same instance do not
    // carry over.
    extend = null;
    int num;
    // A header number of 0 ends the loop. Absent fields keep earlier values.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          user_name = reader.ReadString();
          break;
        case 2:
          has_send_award = reader.ReadInt32();
          break;
        case 3:
          pay_money = reader.ReadUInt32();
          break;
        default:
          var luaEnv = LuaManager.Instance.LuaEnv;
          // The table is made on the first unknown field only and then shared by later ones.
          if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    if(user_name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) user_name, writer);
    }
    // has_send_award = 0 is not written, so the reader cannot tell 0 from an absent field. Both
    // come back as 0.
    if(has_send_award != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) has_send_award, writer);
    }
    if(pay_money != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32((uint) pay_money, writer);
    }
  }
}

}
