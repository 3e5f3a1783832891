/*
 * Packs a user_name, a signed host_id and an unsigned foreserverid into a three-field protobuf
 * message. Read loops over field headers until the message ends, assigning fields 1 to 3 and
 * passing every other field number, together with the reader, into a Lua table that is created on
 * first need and kept in extend. Write follows the same numbering and writes a field only when it
 * differs from its default of an empty string or zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgReqDbSearchRoleList")]
    public partial class MsgReqDbSearchRoleList : global::ProtoBuf.Net.Msg
    {
        public MsgReqDbSearchRoleList()
        {
            MsgId = 3178806826;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string user_name = "";

        /// <summary>
        /// host_id is signed while foreserverid is unsigned; both go out as varints and are read
        /// back with the matching ReadInt32 or ReadUInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int host_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (true)
            {
                // Fields may arrive in any order or more than once; each case simply overwrites
                // its field, so the last value read wins.
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        user_name = reader.ReadString();
                        continue;
                    case 2:
                        host_id = reader.ReadInt32();
                        continue;
                    case 3:
                        foreserverid = reader.ReadUInt32();
                        continue;
                    default:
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

            // With host_id 0 and foreserverid 7, only field 3 is emitted: the header byte 24
            // followed by the single varint byte 7.
            if (host_id != (int)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(host_id, writer);
            }

            if (foreserverid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            ;
        }
    }
}
