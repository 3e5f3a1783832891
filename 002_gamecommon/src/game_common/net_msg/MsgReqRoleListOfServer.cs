/*
 * Carries two strings, platformid and uid, plus an unsigned foreserverid as protobuf fields 1 to
 * 3. Read loops over headers until the message ends, setting the known fields and collecting other
 * field numbers into a Lua table in extend. Write emits the strings as length-prefixed values and
 * the number as a varint, each only when it is not empty or zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgReqRoleListOfServer")]
    public partial class MsgReqRoleListOfServer : global::ProtoBuf.Net.Msg
    {
        public MsgReqRoleListOfServer()
        {
            MsgId = 451833190;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"platformid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string platformid = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string uid = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // Resetting extend keeps a Lua table from a previous Read off this instance; the other
            // fields are not reset.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        platformid = reader.ReadString();
                        continue;
                    case 2:
                        uid = reader.ReadString();
                        continue;
                    case 3:
                        foreserverid = reader.ReadUInt32();
                        continue;
                    default:
                        var lua = LuaManager.Instance.LuaEnv;
                        // The table is built lazily with MsgId, so the Lua side maps unknown
                        // fields by this message type; it is created at most once per Read.
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            // An empty string counts as absent: platformid "" writes nothing, while "ab" writes
            // header 10, length 2, then the two bytes.
            if (platformid != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(platformid, writer);
            }

            if (uid != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(uid, writer);
            }

            // foreserverid takes header 24 and is left out when 0.
            if (foreserverid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            ;
        }
    }
}
