/*
 * Holds one level-change log record and converts it to and from the protobuf wire format by hand.
 * The layout mirrors the event record: a constructor fixes the message id, and Read assigns fields
 * 1 to 12 while routing any other number into a lazily created Lua table. Write emits only fields
 * whose values differ from zero or the empty string. Field numbers belong to this message alone,
 * so role_name is field 12 here even though other log messages place it elsewhere.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "tbllog_level_up")]
    public  class tbllog_level_up : Msg
    {
        /// <summary>
        /// Holds fields outside 1 to 12 after a Read, or null when there were none. Write ignores
        /// it.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint id;

        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint role_id;

        [ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string platform = "";

        [ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string account_name = "";

        /// <summary>
        /// The level and experience pairs are four separate signed varints. A zero in any of them
        /// is not written, so the receiver cannot tell an explicit 0 from an absent field.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"last_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int last_level;

        [ProtoMember(6, IsRequired = false, Name = @"current_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int current_level;

        [ProtoMember(7, IsRequired = false, Name = @"last_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int last_exp;

        [ProtoMember(8, IsRequired = false, Name = @"current_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int current_exp;

        [ProtoMember(9, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int happend_time;

        [ProtoMember(10, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int log_time;

        [ProtoMember(11, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device = "";

        [ProtoMember(12, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string role_name = "";
        /// <summary>
        /// Fixed MsgId that identifies this message type to the Lua helpers in Read.
        /// </summary>
        public tbllog_level_up()
        {
            this.MsgId = 3165592200;
        }

        public override void Read(ProtoReader reader)
        {
            // Only extend is reset, so reusing an instance keeps old member values for fields
            // missing from the new data.
            extend = null;

            int fieldNumber;
            // Loops until ReadFieldHeader returns 0 at the end of the message. A repeated field
            // number keeps its last value.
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
                        platform = reader.ReadString();
                        break;
                    case 4:
                        account_name = reader.ReadString();
                        break;
                    case 5:
                        last_level = reader.ReadInt32();
                        break;
                    case 6:
                        current_level = reader.ReadInt32();
                        break;
                    case 7:
                        last_exp = reader.ReadInt32();
                        break;
                    case 8:
                        current_exp = reader.ReadInt32();
                        break;
                    case 9:
                        happend_time = reader.ReadInt32();
                        break;
                    case 10:
                        log_time = reader.ReadInt32();
                        break;
                    case 11:
                        device = reader.ReadString();
                        break;
                    case 12:
                        role_name = reader.ReadString();
                        break;

                    // Field numbers outside 1 to 12 fall through to the Lua environment. This
                    // requires LuaManager.Instance to be ready before any such field is read.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;


                        // Lazily created on the first unhandled field and then shared by the rest
                        // in this message.
                        if (null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator,MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order with the same numbers and wire types that Read
        /// expects. Changing a number in one method without the other breaks the round trip.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {

            // A non-zero id such as 300 takes header 0x08 plus the two-byte varint 0xAC 0x02.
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
            if(platform != ""){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(platform, writer);
            }
            if(account_name != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(account_name, writer);
            }
            // A negative level is written as a ten-byte varint because the format is
            // TwosComplement, not zigzag.
            if (last_level != 0)
            {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(last_level, writer);
            }
            if (current_level != 0)
            {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(current_level, writer);
            }
            if (last_exp != 0)
            {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(last_exp, writer);
            }
            if (current_exp != 0)
            {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(current_exp, writer);
            }
            if (happend_time != 0)
            {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(log_time, writer);
            }
            if(device != ""){
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(device, writer);
            }
            // Field 12 fits a one-byte header: (12 << 3) | 2 = 98.
            if(role_name != ""){
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(role_name, writer);
            }
        }
    }
}
