/*
 * Single challenge messages: a registration routine plus four message classes that encode and
 * decode themselves in protobuf wire format. Register passes MsgFactory one creator per message
 * type, keyed by the same number each class's constructor stores in MsgId, so each registered
 * number must stay equal to its constructor's value. The classes with fields write only non-zero
 * ints as varints. Their Read loops over field headers, assigns known field numbers and hands any
 * other field to LuaProtoUtility, which builds the Lua table `extend` on first use and stores the
 * field there, keyed by MsgId and field number.
 */
namespace game_common.net_msg
{
  public class SingleChallengeMsg_register
  {
    /// <summary>
    /// Each call pairs a type with the same id its constructor sets, for example
    /// MsgSingleChallengeInfo with 4263009158; changing one side without the other leaves that id
    /// pointing at the wrong type or at none.
    /// </summary>
    public static void Register()
    {
      MsgFactory.RegCreator<MsgReqSingleChallengeInfo>((uint)3554601578);
      MsgFactory.RegCreator<MsgSingleChallengeInfo>((uint)4263009158);
      MsgFactory.RegCreator<MsgSingleChallengeFight>((uint)3494590334);
      MsgFactory.RegCreator<SingleChallengeReward>((uint)1380040974);
      MsgFactory.RegCreator<MsgSingleChallengeResult>((uint)640583834);
    }
  }

  /// <summary>
  /// Message with no fields; it carries only its type id.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqSingleChallengeInfo")]
  public class MsgReqSingleChallengeInfo : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    public MsgReqSingleChallengeInfo() {
      MsgId = 3554601578;
    }
    /// <summary>
    /// Read and Write are empty, so `extend` stays null and the encoded body is empty.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader) {
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSingleChallengeInfo")]
  public class MsgSingleChallengeInfo : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type = default(int);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int times = default(int);
    public MsgSingleChallengeInfo() {
      MsgId = 4263009158;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      // Only `extend` is reset; a reused instance keeps earlier `type` and `times` values when the
      // stream omits them.
      extend = null;
      int fieldId = 0;
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        switch(fieldId)
        {

          case 1:
            type = reader.ReadInt32();
            break;
          case 2:
            times = reader.ReadInt32();
            break;
          default:
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      // Zero fields are skipped: type 0 with times 3 writes only field 2, and a reader sees type
      // as 0 either way.
      if (type != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
      }
      if (times != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
      }
    }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSingleChallengeFight")]
  public class MsgSingleChallengeFight : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    /// <summary>
    /// A level of 0 is never written, so it cannot be told apart from an absent level.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level = default(int);
    public MsgSingleChallengeFight() {
      MsgId = 3494590334;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int fieldId = 0;
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        switch(fieldId)
        {

          case 1:
            level = reader.ReadInt32();
            break;
          default:
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if (level != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      }
    }
  }

  /// <summary>
  /// Reward entry pairing an item id with a count; either one is left out of the encoding when it
  /// is 0.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SingleChallengeReward")]
  public class SingleChallengeReward : global::ProtoBuf.Net.Msg
  {
    
    public XLua.LuaTable extend; 
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_id = default(int);

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num = default(int);
    public SingleChallengeReward() {
      MsgId = 1380040974;
    }
    public override void Read(global::ProtoBuf.ProtoReader reader) {
      extend = null;
      int fieldId = 0;
      while ((fieldId = reader.ReadFieldHeader()) > 0) {
        switch(fieldId)
        {

          case 1:
            item_id = reader.ReadInt32();
            break;
          case 2:
            num = reader.ReadInt32();
            break;
          default:
            // An unknown field number here goes into `extend` instead of being dropped.
            XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
             extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
            break;
        }
      }
    }
    public override void Write(global::ProtoBuf.ProtoWriter writer) {
      if (item_id != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
      }
      if (num != default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
      }
    }
  }

}
