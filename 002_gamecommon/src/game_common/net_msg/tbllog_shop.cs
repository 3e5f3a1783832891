/*
 * Carries one shop log record with sixteen protobuf fields between the network layer and the
 * game's Lua side. Read copies field numbers 1 to 16 into their typed fields and sends any other
 * number, along with the reader and MsgId, to LuaProtoUtility, which gets the Lua table in extend.
 * Write emits only the typed fields not at their default, in ascending tag order from 1 to 16.
 * Because typed fields are never reset on Read, a fresh instance is needed for absent fields to
 * read back as 0 or "".
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="tbllog_shop"), Serializable]
    public class tbllog_shop : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for fields with no case in Read. It is null until the first such field
        /// arrives, is cleared at the start of each Read, and is ignored by Write.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Declaration order differs from field numbers. Only the ProtoMember numbers, mirrored by
        /// the case labels in Read and the headers in Write, decide the wire layout.
        /// </summary>
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="shop_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int shop_id;
        [DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, Name="dim_level", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int dim_level;
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="dim_prof", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int dim_prof;
        [DefaultValue(0), ProtoBuf.ProtoMember(8, IsRequired=false, Name="money_type", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int money_type;
        /// <summary>
        /// amount is a signed int. A negative amount goes out as a ten-byte sign-extended varint
        /// because the format is TwosComplement, and an amount of 0 is not written.
        /// </summary>
        [DefaultValue(0), ProtoBuf.ProtoMember(9, IsRequired=false, Name="amount", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int amount;
        [DefaultValue(0), ProtoBuf.ProtoMember(10, IsRequired=false, Name="item_type_1", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int item_type_1;
        [DefaultValue(0), ProtoBuf.ProtoMember(11, IsRequired=false, Name="item_type_2", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int item_type_2;
        [ProtoBuf.ProtoMember(12, IsRequired=false, Name="item_id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int item_id;
        [ProtoBuf.ProtoMember(13, IsRequired=false, Name="item_number", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int item_number;
        [DefaultValue(0), ProtoBuf.ProtoMember(14, IsRequired=false, Name="happend_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int happend_time;
        [DefaultValue(0), ProtoBuf.ProtoMember(15, IsRequired=false, Name="log_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int log_time;
        /// <summary>
        /// id and role_id are unsigned and written with WriteUInt32, so the full 0 to 4294967295
        /// range encodes as a positive varint.
        /// </summary>
        [DefaultValue(0L), ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint id;
        [DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public uint role_id;
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="platform", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string platform = "";
        [DefaultValue(""), ProtoBuf.ProtoMember(4, IsRequired=false, Name="account_name", DataFormat=ProtoBuf.DataFormat.Default)]
        public string account_name = "";
        /// <summary>
        /// device is field 16 (0x10), the only tag here whose key needs two varint bytes: (16
        /// &lt;&lt; 3) | 2 = 130, written as 0x82 0x01.
        /// </summary>
        [DefaultValue(""), ProtoBuf.ProtoMember(0x10, IsRequired=false, Name="device", DataFormat=ProtoBuf.DataFormat.Default)]
        public string device = "";

        public tbllog_shop()
        {
            // Read passes this MsgId to CreateLuaTable and ReadFieldItem.
            this.MsgId = 0xfb483a12;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. Every typed field keeps its previous value unless the stream
            // carries that field again.
            this.extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Repeated
            // field numbers overwrite earlier values.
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
                        this.shop_id = reader.ReadInt32();
                        break;

                    case 6:
                        this.dim_level = reader.ReadInt32();
                        break;

                    case 7:
                        this.dim_prof = reader.ReadInt32();
                        break;

                    case 8:
                        this.money_type = reader.ReadInt32();
                        break;

                    case 9:
                        this.amount = reader.ReadInt32();
                        break;

                    case 10:
                        this.item_type_1 = reader.ReadInt32();
                        break;

                    case 11:
                        this.item_type_2 = reader.ReadInt32();
                        break;

                    case 12:
                        this.item_id = reader.ReadInt32();
                        break;

                    case 13:
                        this.item_number = reader.ReadInt32();
                        break;

                    case 14:
                        this.happend_time = reader.ReadInt32();
                        break;

                    case 15:
                        this.log_time = reader.ReadInt32();
                        break;

                    // This label must match the ProtoMember number 16 on device. If the two
                    // diverge, device values arriving from the wire fall into the default branch
                    // and end up in extend.
                    case 0x10:
                        this.device = reader.ReadString();
                        break;

                    default:
                    {
                        // The Lua environment is looked up only for field numbers outside 1 to 16.
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            // The table is created once per Read, on the first unrecognised field.
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, this.MsgId);
                        }
                        // ReadFieldItem is handed the reader just past the header, extend, MsgId
                        // and the field number. It must consume that value before the next
                        // ReadFieldHeader call.
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Every block writes a header and then the value, and only for a non-default field.
            // Example: shop_id = 3 gives the tag byte (5 << 3) | 0 = 40 followed by 3.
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
            // Strings are written as a length prefix plus UTF-8 bytes and are skipped when equal
            // to "".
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
            if (this.shop_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.shop_id, writer);
            }
            if (this.dim_level != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
            }
            if (this.dim_prof != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.dim_prof, writer);
            }
            if (this.money_type != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.money_type, writer);
            }
            // Zero amounts are skipped, so a receiver sees 0 for them only on a freshly
            // constructed object.
            if (this.amount != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.amount, writer);
            }
            if (this.item_type_1 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_type_1, writer);
            }
            if (this.item_type_2 != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_type_2, writer);
            }
            if (this.item_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
            }
            if (this.item_number != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.item_number, writer);
            }
            if (this.happend_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
            }
            if (this.log_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
            }
            // device is the last and highest tag, so it is written after field 15 and keeps the
            // output ascending.
            if (this.device != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(0x10, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
