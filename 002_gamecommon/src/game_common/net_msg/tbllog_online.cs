/*
 * Carries one online-count log record with seven protobuf fields. Read stores field numbers 1 to 7
 * in their typed fields and routes any other number into the Lua table in extend, which is created
 * on the first such field. Write sends only the typed fields that are not at their default, in tag
 * order 1 to 7, and omits zeros and empty strings.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="tbllog_online"), Serializable]
    public class tbllog_online : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds the Lua table of fields that have no case in Read. Read resets it to null, and
        /// Write ignores it.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// A count of 0 is never written, and Read does not reset this field. After a Read, people
        /// is 0 for an absent field only if the object started fresh.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="people", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int people;
        [ProtoBuf.ProtoMember(4, IsRequired=false, Name="device_cnt", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int device_cnt;
        [ProtoBuf.ProtoMember(5, IsRequired=false, Name="happend_time", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int happend_time;
        [DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, Name="log_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int log_time;
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id;
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="platform", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string platform = "";
        [ProtoBuf.ProtoMember(7, IsRequired=false, Name="device", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string device = "";

        public tbllog_online()
        {
            // MsgId is fixed here and handed to both Lua helpers in Read.
            this.MsgId = 0xc393d379;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared here. Typed fields keep their earlier values when the stream
            // omits them.
            this.extend = null;
            int num;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message. Fields may
            // come in any order.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.platform = reader.ReadString();
                        break;

                    case 3:
                        this.people = reader.ReadInt32();
                        break;

                    case 4:
                        this.device_cnt = reader.ReadInt32();
                        break;

                    case 5:
                        this.happend_time = reader.ReadInt32();
                        break;

                    case 6:
                        this.log_time = reader.ReadInt32();
                        break;

                    case 7:
                        this.device = reader.ReadString();
                        break;

                    default:
                    {
                        // The Lua state is looked up only when a field number outside 1 to 7
                        // appears.
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            // The table is built lazily, so a message holding only known fields
                            // leaves extend null.
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, this.MsgId);
                        }
                        // ReadFieldItem is given the reader just past the header, extend, MsgId
                        // and the field number. The header's value must be consumed before the
                        // loop reads the next header.
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Example: id = 300 writes the tag byte 8 ((1 << 3) | Variant) followed by the varint
            // bytes 0xAC 0x02.
            if (this.id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.platform != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
            }
            // Zero counts are skipped, so a value of 0 and a missing field look the same on the
            // wire.
            if (this.people != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.people, writer);
            }
            if (this.device_cnt != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.device_cnt, writer);
            }
            if (this.happend_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
            }
            if (this.log_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
            }
            // device is written last as field 7 with a length prefix, which keeps the tags
            // ascending.
            if (this.device != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
