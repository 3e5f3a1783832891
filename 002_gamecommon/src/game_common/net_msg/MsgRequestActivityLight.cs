/*
 * Request message with two int32 fields, activity_uid and light_type, encoded as protobuf varints
 * at field numbers 1 and 2. Read stores those two fields and passes any other field number, along
 * with this type's MsgId, to LuaProtoUtility, which fills the extend table. Write outputs the
 * non-zero fields only and leaves extend out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestActivityLight")]
    public class MsgRequestActivityLight : ProtoBuf.Net.Msg
    {

        public MsgRequestActivityLight()
        {
            MsgId = 3866778741;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_uid;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"light_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int light_type;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Resetting extend keeps unknown fields from a previous Read from carrying over. The
            // two int fields are not reset.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_uid = reader.ReadInt32();
                        break;
                    case 2:
                        this.light_type = reader.ReadInt32();
                        break;
                    default:
                        // The Lua table is created only when an unknown field first appears, so
                        // messages with just fields 1 and 2 need no Lua environment.
                        var luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = global::LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, reader.FieldNumber);
                        break;
                }
            }

        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero value is not written. For example, activity_uid 12 with light_type 0 produces
            // one field-1 varint, and the receiver reads light_type as its default 0.
            if (activity_uid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
            }
            if (light_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(light_type, writer);
            }
        }

    }
}
