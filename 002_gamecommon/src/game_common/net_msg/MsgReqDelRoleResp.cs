/*
 * Mirrors the delete request's foreserverid and playerid as fields 1 and 2 and adds an unsigned
 * result as field 3. Read consumes field headers until the message ends, storing the three known
 * fields and passing other numbers to Lua in a table held by extend. Write sends only nonzero
 * fields, so an all-zero response serializes to no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "MsgReqDelRoleResp")]
    public partial class MsgReqDelRoleResp : global::ProtoBuf.Net.Msg
    {
        public MsgReqDelRoleResp()
        {
            MsgId = 2760555522;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint foreserverid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint result;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // extend is only refilled if an unknown field arrives, so a null extend after Read
            // means no field numbers beyond 1 to 3 were seen.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        // A repeated field overwrites the earlier value: if field 1 is sent twice,
                        // first as 5 and then as 9, foreserverid ends as 9.
                        foreserverid = reader.ReadUInt32();
                        continue;
                    case 2:
                        playerid = reader.ReadUInt32();
                        continue;
                    case 3:
                        result = reader.ReadUInt32();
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

            // A result of 0 is not written, so a receiver cannot tell an explicit 0 from an absent
            // field; on a new instance, both leave result at its initial 0.
            if (result != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(result, writer);
            }

            ;
        }
    }
}
