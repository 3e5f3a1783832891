/*
 * Holds one role log record and converts it to and from the protobuf wire format by hand. The
 * constructor fixes the message id. Read walks field headers until none remain, assigning fields 1
 * to 13 and sending any other number into a Lua table built on first need from the shared Lua
 * environment. Write emits fields 1 to 13 in order and leaves out any member that equals zero or
 * the empty string. The field numbering is specific to this message: role_name is field 3 here,
 * and platform and account_name shift down one place.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "tbllog_role")]
    public  class tbllog_role : Msg
    {
        /// <summary>
        /// Null until Read meets a field number outside 1 to 13. Cleared at every Read and never
        /// written by Write.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint id;

        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint role_id;

        /// <summary>
        /// Field 3 is a string here. A peer using another log message's layout, where field 3 is
        /// platform, would fill role_name with the platform text.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string role_name = "";

        [ProtoMember(4, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string platform = "";

        [ProtoMember(5, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string account_name = "";

        [ProtoMember(6, IsRequired = false, Name = @"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string user_ip = "";

        [ProtoMember(7, IsRequired = false, Name = @"dim_prof", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int dim_prof;

        /// <summary>
        /// Unsigned, unlike dim_prof. Read must use ReadUInt32 and Write must use WriteUInt32 so
        /// both sides agree on the type.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name = @"dim_sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint dim_sex;

        [ProtoMember(9, IsRequired = false, Name = @"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string did = "";

        [ProtoMember(10, IsRequired = false, Name = @"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string game_version = "";

        [ProtoMember(11, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int happend_time;

        [ProtoMember(12, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int log_time;

        [ProtoMember(13, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device = "";
        /// <summary>
        /// Fixed MsgId that Read hands to the Lua helpers together with each unhandled field.
        /// </summary>
        public tbllog_role()
        {
            this.MsgId = 4979930;
        }

        public override void Read(ProtoReader reader)
        {
            // Only the Lua table is reset. Members absent from the incoming data keep the values
            // the instance already had.
            extend = null;

            int fieldNumber;
            // The loop stops when ReadFieldHeader returns 0. Fields can come in any order, and a
            // repeated number overwrites the earlier value.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        role_id = reader.ReadUInt32();
                        break;
                    case 3:
                        role_name = reader.ReadString();
                        break;
                    case 4:
                        platform = reader.ReadString();
                        break;
                    case 5:
                        account_name = reader.ReadString();
                        break;
                    case 6:
                        user_ip = reader.ReadString();
                        break;
                    case 7:
                        dim_prof = reader.ReadInt32();
                        break;
                    case 8:
                        // Reads field 8 as unsigned, matching how Write emits dim_sex.
                        dim_sex = reader.ReadUInt32();
                        break;
                    case 9:
                        did = reader.ReadString();
                        break;
                    case 10:
                        game_version = reader.ReadString();
                        break;
                    case 11:
                        happend_time = reader.ReadInt32();
                        break;
                    case 12:
                        log_time = reader.ReadInt32();
                        break;
                    case 13:
                        device = reader.ReadString();
                        break;

                    // Field numbers outside 1 to 13 land here. Their payload is stored in the Lua
                    // table through the environment held by LuaManager.Instance.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;


                        if (null == extend)
                        {
                            // Built once per Read, on the first unhandled field. Every later
                            // unhandled field in the same message goes into this table.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator,MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {

            // Each field is written only when it differs from its DefaultValue. For example, id 1
            // becomes header 0x08 and value 0x01, while id 0 writes nothing.
            if (id != 0)
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
            }
            if (role_id != 0)
            {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(role_id, writer);
            }
            if(role_name != ""){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(role_name, writer);
            }
            if(platform != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(platform, writer);
            }
            if(account_name != ""){
            ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
            ProtoWriter.WriteString(account_name, writer);
            }
            if(user_ip != ""){
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(user_ip, writer);
            }
            if (dim_prof != 0)
            {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(dim_prof, writer);
            }
            // dim_sex 2 writes header (8 << 3) | 0 = 64 and then 0x02.
            if (dim_sex != 0)
            {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(dim_sex, writer);
            }
            if(did != ""){
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(did, writer);
            }
            if(game_version != ""){
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(game_version, writer);
            }
            if (happend_time != 0)
            {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(log_time, writer);
            }
            // Field 13 uses the one-byte header (13 << 3) | 2 = 106, followed by the length and
            // the UTF-8 bytes.
            if(device != ""){
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(device, writer);
            }
        }
    }
}
