/*
 * Response message pairing an int32 activity_id (field 1) with an opaque byte array info (field
 * 2). Read takes the bytes as-is from ReadBytes without parsing them. Any other field number is
 * collected into the Lua extend table through LuaProtoUtility with this type's MsgId. Write sends
 * activity_id when it is non-zero and info when it is non-null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseUpdateActivityInfo")]
    public class MsgResponseUpdateActivityInfo : ProtoBuf.Net.Msg
    {

        public MsgResponseUpdateActivityInfo()
        {
            MsgId = 2596142287;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_id;

        [global::System.ComponentModel.DefaultValue(null)]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public byte[] info;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // Only extend is cleared; activity_id and info keep their previous values when their
            // field is absent.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_id = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadBytes returns the field's bytes as a new array, which replaces
                        // whatever info held before.
                        this.info = reader.ReadBytes();
                        break;
                    default:
                        // The Lua environment and extend table are set up lazily, on the first
                        // unknown field of this Read.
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
            if (activity_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_id, writer);
            }
            // info is checked for null rather than emptiness. An empty array is still written, as
            // a field-2 header with zero length, while null writes nothing.
            if (info != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(info, writer);
            }
        }

    }
}
