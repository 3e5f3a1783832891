/*
 * Encodes a foreserverid and a playerid, both unsigned, as protobuf fields 1 and 2. Read consumes
 * headers until none remain, writing the two known fields and forwarding any other field number to
 * a Lua table kept in extend. Write outputs only nonzero values, in field-number order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgReqDelRole")]
    public partial class MsgReqDelRole : global::ProtoBuf.Net.Msg
    {
        public MsgReqDelRole()
        {
            MsgId = 921467712;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint playerid;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // extend is cleared first and is set again only if a field number other than 1 or 2
            // appears.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        foreserverid = reader.ReadUInt32();
                        continue;
                    case 2:
                        playerid = reader.ReadUInt32();
                        continue;
                    default:
                        // Unknown fields are decoded through the shared Lua environment, so Read
                        // needs LuaManager.Instance to be ready whenever the stream holds such a
                        // number.
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            // The header for field 1 as a varint is the byte 8, so foreserverid 1 with playerid 0
            // produces exactly the two bytes 8 and 1.
            if (foreserverid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(foreserverid, writer);
            }

            if (playerid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }

            ;
        }
    }
}
