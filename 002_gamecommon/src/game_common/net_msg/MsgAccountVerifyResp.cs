/*
 * Carries a response holding user_name, uid and a numeric result as a protobuf message with fields
 * 1 to 3. Read walks field headers until the message ends, storing the known fields and handing
 * any other field number to the Lua side through a table kept in extend. Write emits only fields
 * that differ from their defaults, so zero or an empty string is left off the wire and reads back
 * as the field's initial value on a fresh instance.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgAccountVerifyResp")]
    public partial class MsgAccountVerifyResp : global::ProtoBuf.Net.Msg
    {
        public MsgAccountVerifyResp()
        {
            // MsgId comes from the Msg base and is set per type; it is also the id handed to the
            // Lua side for this message's unknown fields.
            MsgId = 3462706238;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string user_name = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string uid = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint result;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // Only extend is reset; fields missing from the stream keep whatever they held before,
            // so a reused instance carries old values over.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                // A header of zero or less marks the end of this message's bytes.
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        // A string is read as one whole length-prefixed value; an empty string on
                        // the wire sets user_name to "".
                        user_name = reader.ReadString();
                        continue;
                    case 2:
                        uid = reader.ReadString();
                        continue;
                    case 3:
                        result = reader.ReadUInt32();
                        continue;
                    default:
                        // Unknown field numbers go to Lua: the table is created once per Read,
                        // tagged with MsgId, and each further unknown field is added to the same
                        // table.
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            if (user_name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(user_name, writer);
            }

            if (uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }

            // result is a varint: 300, for example, becomes two bytes after the header, while 0
            // writes nothing at all.
            if (result != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(result, writer);
            }

            ;
        }
    }
}
