/*
 * Request message with a single int32 field, activity_uid at number 1; any other field goes to the
 * Lua extend table through LuaProtoUtility, and Write sends the uid only when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestRefleshCharater")]
    public class MsgRequestRefleshCharater : ProtoBuf.Net.Msg
    {

        public MsgRequestRefleshCharater()
        {
            MsgId = 1830859963;
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"activity_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int activity_uid;
        public global::XLua.LuaTable extend;
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            // extend is reset each Read, while activity_uid keeps its value if field 1 is absent.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                switch (reader.FieldNumber)
                {
                    case 1:
                        this.activity_uid = reader.ReadInt32();
                        break;
                    default:
                        // The table is created lazily on the first unknown field, using this
                        // type's MsgId.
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
            // With activity_uid 0 nothing is written, so the message body is empty.
            if (activity_uid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(activity_uid, writer);
            }
        }

    }
}
