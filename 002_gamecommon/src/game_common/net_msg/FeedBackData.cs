/*
 * Defines the feedback message types and registers them with the message factory. FeedBackOneData
 * encodes and decodes five optional protobuf fields by hand. Read keeps field numbers 1 through 5
 * and passes every other field number to Lua, which stores it in a table kept in extend. Write
 * leaves out any field that holds its default value. Register maps numeric message ids to types in
 * MsgFactory, and the first id is the same one the FeedBackOneData constructor stores in MsgId.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace game_common.net_msg {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"FeedBackOneData")]
  public class FeedBackOneData : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Stays null unless Read meets a field number outside 1 to 5, so it is non-null only when the
    /// last decode carried extra fields.
    /// </summary>
    public XLua.LuaTable extend = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"feedback_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int feedback_type;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content = "";

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"feedback_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int feedback_time;

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"response_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string response_content = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"feedback_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int feedback_id;
    public FeedBackOneData () {
      MsgId = 43838602;
    }
    public override void Read(ProtoReader reader){
      // Clearing extend first means a reused instance does not keep the extra fields of an earlier
      // message. The five known fields are not reset, so a field missing from the stream keeps its
      // earlier value.
      extend = null;
      int field_number;

      // The loop ends when ReadFieldHeader returns 0 or less, which is how the reader reports that
      // the message has no more fields.
      while ((field_number = reader.ReadFieldHeader()) > 0) {
        switch (field_number) {
          case 1:
            feedback_type = reader.ReadInt32();
            break;
          case 2:
            content = reader.ReadString();
            break;
          case 3:
            feedback_time = reader.ReadInt32();
            break;
          case 4:
            response_content = reader.ReadString();
            break;
          case 5:
            feedback_id = reader.ReadInt32();
            break;
          default:
            // The Lua table is created only for the first unknown field in each Read, and every
            // later unknown field goes into that same table under this message's MsgId.
            var luaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
				        extend = LuaProtoUtility.CreateLuaTable (luaEnv.L, luaEnv.translator, MsgId);
				    }
            LuaProtoUtility.ReadFieldItem (luaEnv.L, reader, luaEnv.translator, extend, MsgId, field_number);
            break;
        }
      }
    }

    /// <summary>
    /// A field is written only when it differs from 0 or the empty string. A receiver then gets the
    /// type's default for that field, so a value of 0 and a missing field decode the same way.
    /// </summary>
    public override void Write(ProtoWriter writer){
      if (feedback_type != 0) {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(feedback_type, writer);
      }
      if (content != global::System.String.Empty) {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        ProtoWriter.WriteString(content, writer);
      }
      if (feedback_time != 0) {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(feedback_time, writer);
      }
      if (response_content != global::System.String.Empty) {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        ProtoWriter.WriteString(response_content, writer);
      }
      if (feedback_id != 0) {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(feedback_id, writer);
      }
    }
  }

  public class FeedBackData_register {

    /// <summary>
    /// Each id must match the MsgId that the type's constructor sets. Here 43838602 matches
    /// FeedBackOneData, so the factory builds that type for incoming messages with that id.
    /// </summary>
    public static void Register()
    {
      MsgFactory.RegCreator<FeedBackOneData>(43838602);
			MsgFactory.RegCreator<FeedBackDataList>(3705570972);
			MsgFactory.RegCreator<FeedBackDataId>(2152439209);
			MsgFactory.RegCreator<CustomerVipData>(1338669589);
			MsgFactory.RegCreator<CustomerVipAllData>(1524953353);
    }

  }
}
