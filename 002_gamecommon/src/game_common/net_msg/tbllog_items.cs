/*
 * Carries one item log record between protobuf messages and the game's Lua side, mapping fourteen
 * field numbers onto public fields of tbllog_items. Read walks the incoming field headers, stores
 * each known number in its typed field and hands any other number to LuaProtoUtility, which
 * receives the Lua table kept in extend. Write emits the typed fields in ascending field-number
 * order and leaves out any that hold 0 or an empty string, so such values reach the receiver as
 * absent fields. MsgId, set in the constructor, is passed to both Lua helper calls.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="tbllog_items"), Serializable]
    public class tbllog_items : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class has no case for. It is null until Read meets the
        /// first such field, and it is set back to null at the start of every Read. Write never
        /// emits it, so these values are not carried through a read-then-write round trip.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Members are declared out of field-number order. The ProtoMember number, not the
        /// declaration position, fixes the wire tag, and Write sends the fields sorted 1 to 14.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="dim_level", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int dim_level;
        [DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, Name="opt", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int opt;
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="action_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int action_id;
        [DefaultValue(0), ProtoBuf.ProtoMember(8, IsRequired=false, Name="item_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int item_id;
        [DefaultValue(0), ProtoBuf.ProtoMember(9, IsRequired=false, Name="item_number", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int item_number;
        [DefaultValue(0), ProtoBuf.ProtoMember(10, IsRequired=false, Name="item_isbind", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int item_isbind;
        [DefaultValue(0), ProtoBuf.ProtoMember(11, IsRequired=false, Name="map_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int map_id;
        [ProtoBuf.ProtoMember(12, IsRequired=false, Name="happend_time", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int happend_time;
        [ProtoBuf.ProtoMember(13, IsRequired=false, Name="log_time", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int log_time;
        /// <summary>
        /// Unsigned field 1 is written with WriteUInt32 as a plain varint, so the largest value,
        /// 4294967295, takes five bytes, and 0 is not sent at all.
        /// </summary>
        [DefaultValue(0L), ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint id;
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint role_id;
        /// <summary>
        /// Strings start as "" so that Write, which compares against "", leaves them out of a
        /// freshly built message.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="platform", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string platform = "";
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="account_name", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string account_name = "";
        [DefaultValue(""), ProtoBuf.ProtoMember(14, IsRequired=false, Name="device", DataFormat=ProtoBuf.DataFormat.Default)]
        public string device = "";

        public tbllog_items()
        {
            // Read passes this MsgId to CreateLuaTable and ReadFieldItem along with each
            // unrecognised field number.
            this.MsgId = 0x2a2878b7;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared. The typed fields are not reset, so a field missing from this
            // stream keeps whatever value the object already held.
            this.extend = null;
            int num;
            // ReadFieldHeader yields the next field number, and 0 at the end of the message, which
            // stops the loop. Fields may arrive in any order, and a repeated number overwrites the
            // earlier value.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.role_id = reader.ReadUInt32();
                        break;

                    case 3:
                        this.platform = reader.ReadString();
                        break;

                    case 4:
                        this.account_name = reader.ReadString();
                        break;

                    case 5:
                        this.dim_level = reader.ReadInt32();
                        break;

                    case 6:
                        this.opt = reader.ReadInt32();
                        break;

                    case 7:
                        this.action_id = reader.ReadInt32();
                        break;

                    case 8:
                        this.item_id = reader.ReadInt32();
                        break;

                    case 9:
                        this.item_number = reader.ReadInt32();
                        break;

                    case 10:
                        this.item_isbind = reader.ReadInt32();
                        break;

                    case 11:
                        this.map_id = reader.ReadInt32();
                        break;

                    case 12:
                        this.happend_time = reader.ReadInt32();
                        break;

                    case 13:
                        this.log_time = reader.ReadInt32();
                        break;

                    case 14:
                        this.device = reader.ReadString();
                        break;

                    default:
                    {
                        // The Lua environment is fetched only in this branch, so a message with
                        // only known fields never touches LuaManager.
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            // The table is created once per Read, on the first unrecognised field.
                            // Later unrecognised fields in the same message reuse it.
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, this.MsgId);
                        }
                        // protobuf-net expects the value after each header to be consumed before
                        // the next ReadFieldHeader call. Here that step is left to ReadFieldItem,
                        // which gets the reader, extend, MsgId and the field number.
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each block writes a header (field number plus wire type) and then the value, but
            // only when the field differs from its default. Example: item_number = 5 gives the tag
            // byte (9 << 3) | 0 = 72, followed by the byte 5.
            if (this.id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            // Wire type String means the value goes out as a length prefix followed by the UTF-8
            // bytes.
            if (this.platform != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
            }
            if (this.account_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.dim_level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                // These ints use twos complement rather than zigzag, so a negative value such as
                // -1 is written as a sign-extended ten-byte varint.
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
            }
            if (this.opt != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.opt, writer);
            }
            if (this.action_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.action_id, writer);
            }
            if (this.item_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.item_number != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_number, writer);
            }
            if (this.item_isbind != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_isbind, writer);
            }
            if (this.map_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.map_id, writer);
            }
            if (this.happend_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
            }
            if (this.log_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
            }
            // device closes the message as field 14, which keeps the output in ascending tag
            // order.
            if (this.device != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
