/*
 * Carries one per-server online log record with eight protobuf fields. Read copies field numbers 1
 * to 8 into their typed fields and passes any other number, together with the reader and MsgId, to
 * LuaProtoUtility, which fills the Lua table in extend. Write sends only the typed fields not at
 * their default, in tag order 1 to 8, so zeros and empty strings travel as absent fields.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;

    [ProtoBuf.ProtoContract(Name="tbllog_online_server"), Serializable]
    public class tbllog_online_server : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for fields that have no case in Read. It stays null unless such a field
        /// arrives, is cleared on each Read, and is never written back by Write.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(3, IsRequired=false, Name="people", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int people;
        [DefaultValue(0), ProtoBuf.ProtoMember(4, IsRequired=false, Name="device_cnt", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int device_cnt;
        [DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, Name="happend_time", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int happend_time;
        [ProtoBuf.ProtoMember(6, IsRequired=false, Name="log_time", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
        public int log_time;
        /// <summary>
        /// server_id is field 7, which places device at field 8. The case labels in Read and the
        /// numbers in Write must stay in step with these ProtoMember numbers.
        /// </summary>
        [DefaultValue(0), ProtoBuf.ProtoMember(7, IsRequired=false, Name="server_id", DataFormat=ProtoBuf.DataFormat.TwosComplement)]
        public int server_id;
        /// <summary>
        /// id is unsigned and goes out through WriteUInt32, so values above int.MaxValue still
        /// encode as a positive varint of at most five bytes.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="id", DataFormat=ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
        public uint id;
        [ProtoBuf.ProtoMember(2, IsRequired=false, Name="platform", DataFormat=ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string platform = "";
        [DefaultValue(""), ProtoBuf.ProtoMember(8, IsRequired=false, Name="device", DataFormat=ProtoBuf.DataFormat.Default)]
        public string device = "";

        public tbllog_online_server()
        {
            // The constructor assigns MsgId, which Read passes to both Lua helpers.
            this.MsgId = 0xc9c28c28;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Resetting extend keeps unrecognised fields from an earlier Read on a reused instance
            // out of this one. The typed fields are left as they were, so absent fields keep their
            // old values.
            this.extend = null;
            int num;
            // A header result of 0 marks the end of the message and ends the loop.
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
                        this.server_id = reader.ReadInt32();
                        break;

                    case 8:
                        this.device = reader.ReadString();
                        break;

                    default:
                    {
                        // The Lua environment is touched only for a field number outside 1 to 8.
                        LuaManager instance = LuaManager.Instance;
                        if (this.extend == null)
                        {
                            // The table is created on the first unrecognised field and reused for
                            // any later ones in the same message.
                            this.extend = LuaProtoUtility.CreateLuaTable(instance.LuaEnv.L, instance.LuaEnv.translator, this.MsgId);
                        }
                        // The value after the header must be consumed before the next
                        // ReadFieldHeader call. ReadFieldItem receives the reader, extend, MsgId
                        // and the field number for that purpose.
                        LuaProtoUtility.ReadFieldItem(instance.LuaEnv.L, reader, instance.LuaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each field is written only when non-default, as a header and then its value, in
            // ascending tag order.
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
            // Example: server_id = 12 writes the tag byte (7 << 3) | 0 = 56 followed by the byte
            // 12. A server_id of 0 is omitted.
            if (this.server_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.server_id, writer);
            }
            // device uses wire type String, so its tag byte is (8 << 3) | 2 = 66, followed by a
            // length prefix and the UTF-8 bytes.
            if (this.device != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
