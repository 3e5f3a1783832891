/*
 * Declares three King Battle message types that share one pattern. A constructor stamps the MsgId,
 * and Read and Write map the declared fields by protobuf field number. MsgKingBattleJoin and
 * MsgReqKingBattleRank declare no fields, and their Read and Write do nothing, so each is
 * identified only by its MsgId. KingBattleBaseRank carries one ranking entry with eight optional
 * fields. Its Read passes field numbers it does not know to the Lua helpers in extend, and its
 * Write skips any field still at its zero or empty default.
 */
namespace game_common.net_msg {
using System;
using System.ComponentModel;
using global::ProtoBuf;
using XLua;

[System.Serializable, ProtoContract(Name = @"MsgKingBattleJoin")]
public class MsgKingBattleJoin : ProtoBuf.Net.Msg {
  /// <summary>
  /// Declared for a uniform shape with the other messages, but nothing in this class ever assigns
  /// it.
  /// </summary>
  public XLua.LuaTable extend;
    public MsgKingBattleJoin()
    {
        // Matches the id this type is registered under in KingBattleMsg_register. Keep the two in
        // step when either changes.
        this.MsgId = 1127234699;
    }

  /// <summary>
  /// The body is empty. Read consumes nothing from the reader, so this message contributes no
  /// fields and extend stays untouched.
  /// </summary>
  public override void Read(ProtoBuf.ProtoReader reader) {
  }

  /// <summary>
  /// Writes nothing, so the message body is empty on the wire.
  /// </summary>
  public override void Write(ProtoBuf.ProtoWriter writer) {
  }
}

[System.Serializable, ProtoContract(Name = @"KingBattleBaseRank")]
public class KingBattleBaseRank : ProtoBuf.Net.Msg {
  /// <summary>
  /// Filled by Read with any field number other than 1 to 8, and left null if none appear.
  /// </summary>
  public XLua.LuaTable extend;

  [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(uint))]
  public uint id;

  [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int rank;

  [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
  [global::System.ComponentModel.DefaultValue("")]
  public string name = "";

  [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int career;

  [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int value;

  [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int model_id;

  [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int combat;

  [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
  [global::System.ComponentModel.DefaultValue(default(int))]
  public int level;
    public KingBattleBaseRank()
    {
        // The same value appears in the KingBattleMsg_register entry for KingBattleBaseRank.
        this.MsgId = 2701703344;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
    // Reset at the start of each Read so that extend reflects only the current message.
    extend = null;
    int num;
    // Fields are consumed in stream order until a header of 0. Fields not present keep their prior
    // values rather than being reset.
    while ((num = reader.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1:
          // id is unsigned on both sides, so values above int.MaxValue, such as 3000000000,
          // survive the round trip.
          id = reader.ReadUInt32();
          break;
        case 2:
          rank = reader.ReadInt32();
          break;
        case 3:
          name = reader.ReadString();
          break;
        case 4:
          career = reader.ReadInt32();
          break;
        case 5:
          value = reader.ReadInt32();
          break;
        case 6:
          model_id = reader.ReadInt32();
          break;
        case 7:
          combat = reader.ReadInt32();
          break;
        case 8:
          level = reader.ReadInt32();
          break;
        default:
          // Field numbers outside 1 to 8 are read into the Lua-side table instead of being
          // dropped.
          var luaEnv = LuaManager.Instance.LuaEnv;
          if (extend == null) {
              // Created only once per Read, when the first unknown field arrives.
              extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
          }
          LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
          break;
      }
    }
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
    // Every field is written only when non-default. For example, a rank of 0 is omitted, and a
    // reader then sees 0 again from the default.
    if(id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteUInt32((uint) id, writer);
    }
    if(rank != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) rank, writer);
    }
    if(name != "") {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
      ProtoBuf.ProtoWriter.WriteString((string) name, writer);
    }
    if(career != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) career, writer);
    }
    if(value != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) value, writer);
    }
    if(model_id != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) model_id, writer);
    }
    if(combat != 0) {
      // combat and the other signed fields use plain varints, so a negative value takes ten bytes
      // on the wire.
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) combat, writer);
    }
    if(level != 0) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
      ProtoBuf.ProtoWriter.WriteInt32((int) level, writer);
    }
  }
}

[System.Serializable, ProtoContract(Name = @"MsgReqKingBattleRank")]
public class MsgReqKingBattleRank : ProtoBuf.Net.Msg {
  public XLua.LuaTable extend;
    public MsgReqKingBattleRank()
    {
        // Matches its KingBattleMsg_register entry.
        this.MsgId = 1040165643;
    }

  public override void Read(ProtoBuf.ProtoReader reader) {
  }

  public override void Write(ProtoBuf.ProtoWriter writer) {
  }
}

}
