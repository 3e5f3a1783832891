/*
 * Describes one role with a rolename string and eight unsigned numbers (playerid, level, sex,
 * careerid, modelid, removeflag, markremovetime, headid) as protobuf fields 1 to 9. It is both a
 * standalone Msg with its own MsgId and the item type of the role list in
 * MsgReqRoleListOfServerResp, whose Read and Write call these methods inside sub-item bounds. Read
 * stops when the reader reports no further header, which for a nested entry is the end of that
 * entry; Write emits only non-default fields in number order.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using game_common.net_msg;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = "RoleInfo")]
    public partial class RoleInfo : global::ProtoBuf.Net.Msg
    {
        public RoleInfo()
        {
            // MsgId is set even when the object is built as a list entry, and it is the id under
            // which unknown fields of an entry are put in a Lua table.
            MsgId = 2223618978;
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rolename", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string rolename = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint level;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint sex;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"careerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint careerid;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint modelid;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"removeflag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint removeflag;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"markremovetime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint markremovetime;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"headid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint headid;
        public XLua.LuaTable extend;
        public override void Read(ProtoReader reader)
        {
            // Each entry read through the role list is a new RoleInfo, so extend starts null
            // there; on a reused instance extend is cleared, but the nine fields keep earlier
            // values unless they are sent again.
            extend = null;
            while (true)
            {
                var i = reader.ReadFieldHeader();
                // When called from the role list, the sub-item bound makes the header read return
                // zero at the entry's end, which ends this loop without consuming the next role.
                if (i <= 0) break;
                switch (i)
                {
                    case 1:
                        rolename = reader.ReadString();
                        continue;
                    case 2:
                        // playerid here is unsigned and read with ReadUInt32, unlike the signed
                        // playerid of MsgCheckPlayerMultiHost and MsgResponeFNPlayerInfo.
                        playerid = reader.ReadUInt32();
                        continue;
                    case 3:
                        level = reader.ReadUInt32();
                        continue;
                    case 4:
                        sex = reader.ReadUInt32();
                        continue;
                    case 5:
                        careerid = reader.ReadUInt32();
                        continue;
                    case 6:
                        modelid = reader.ReadUInt32();
                        continue;
                    case 7:
                        removeflag = reader.ReadUInt32();
                        continue;
                    case 8:
                        markremovetime = reader.ReadUInt32();
                        continue;
                    case 9:
                        headid = reader.ReadUInt32();
                        continue;
                    default:
                        // Unknown fields inside an entry land in this entry's extend, not in the
                        // enclosing message's, and they need the Lua environment to be available.
                        var lua = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = (XLua.LuaTable)LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, i);
                        continue;
                }
            }


        }

        public override void Write(ProtoWriter writer)
        {
            // A role named "" is sent without field 1, so an entry with every field at its default
            // has no content bytes and is framed only by its header and a length of 0.
            if (rolename != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(rolename, writer);
            }

            if (playerid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(playerid, writer);
            }

            if (level != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(level, writer);
            }

            if (sex != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(sex, writer);
            }

            if (careerid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(careerid, writer);
            }

            if (modelid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(modelid, writer);
            }

            // removeflag and markremovetime, like the other numbers, are skipped when 0:
            // removeflag 1 with markremovetime 0 writes only the header 56 and the byte 1.
            if (removeflag != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(removeflag, writer);
            }

            if (markremovetime != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(markremovetime, writer);
            }

            // headid is field 9, with header byte 72; it is the last field written, so an entry's
            // bytes end with its highest-numbered nonzero field.
            if (headid != (uint)0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(headid, writer);
            }

            ;
        }
    }
}
