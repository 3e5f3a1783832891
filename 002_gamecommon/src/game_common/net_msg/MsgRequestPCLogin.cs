/*
 * Encodes and decodes a twelve-field protobuf message with eight strings and four unsigned
 * numbers, by hand through ProtoReader and ProtoWriter. Read loops until ReadFieldHeader returns
 * 0, assigning fields 1 to 12 and sending every other number to LuaProtoUtility, which stores them
 * in an extend table created on first use. Write outputs the members in ascending field number and
 * leaves out any empty string or zero value.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgRequestPCLogin"), Serializable]
    public class MsgRequestPCLogin : Msg {
        [DefaultValue(""), ProtoMember(6, IsRequired=false, Name="cm", DataFormat=DataFormat.Default)]
        public string cm = "";
        /// <summary>
        /// Holds only fields numbered outside 1 to 12, and stays null after any read that had none;
        /// Write leaves it out.
        /// </summary>
        public XLua.LuaTable extend;
        [DefaultValue(0L), ProtoMember(11, IsRequired=false, Name="foreserverid", DataFormat=DataFormat.TwosComplement)]
        public uint foreserverid;
        [ProtoMember(7, IsRequired=false, Name="device_type", DataFormat=DataFormat.Default), DefaultValue("")]
        public string device_type = "";
        [ProtoMember(8, IsRequired=false, Name="flag", DataFormat=DataFormat.Default), DefaultValue("")]
        public string flag = "";
        [ProtoMember(12, IsRequired=false, Name="justauth", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint justauth;
        [ProtoMember(3, IsRequired=false, Name="platform_id", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platform_id = "";
        [ProtoMember(5, IsRequired=false, Name="server", DataFormat=DataFormat.Default), DefaultValue("")]
        public string server = "";
        [DefaultValue(0L), ProtoMember(10, IsRequired=false, Name="selplayerid", DataFormat=DataFormat.TwosComplement)]
        public uint selplayerid;
        [DefaultValue(0L), ProtoMember(9, IsRequired=false, Name="superplayerid", DataFormat=DataFormat.TwosComplement)]
        public uint superplayerid;
        /// <summary>
        /// time is kept as a string, so it travels as length-prefixed text and is skipped only when
        /// empty, not when it holds "0".
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="time", DataFormat=DataFormat.Default), DefaultValue("")]
        public string time = "";
        [ProtoMember(2, IsRequired=false, Name="uid", DataFormat=DataFormat.Default), DefaultValue("")]
        public string uid = "";
        [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="user_name", DataFormat=DataFormat.Default)]
        public string user_name = "";

        public MsgRequestPCLogin() {
            // Sets the id this class passes to LuaProtoUtility; every class here assigns its own
            // in the same way.
            this.MsgId = 0x2ee9d228;
        }

        public override void Read(ProtoReader reader) {
            // Only extend is cleared before reading; strings and numbers from an earlier read stay
            // unless the new input carries those fields.
            this.extend = null;
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop; a field
            // number can appear more than once, and the later value wins for typed members.
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        this.user_name = reader.ReadString();
                        continue;

                    case 2:
                        this.uid = reader.ReadString();
                        continue;

                    case 3:
                        this.platform_id = reader.ReadString();
                        continue;

                    case 4:
                        this.time = reader.ReadString();
                        continue;

                    case 5:
                        this.server = reader.ReadString();
                        continue;

                    case 6:
                        this.cm = reader.ReadString();
                        continue;

                    case 7:
                        this.device_type = reader.ReadString();
                        continue;

                    case 8:
                        this.flag = reader.ReadString();
                        continue;

                    case 9:
                        this.superplayerid = reader.ReadUInt32();
                        continue;

                    case 10:
                        this.selplayerid = reader.ReadUInt32();
                        continue;

                    case 11:
                        this.foreserverid = reader.ReadUInt32();
                        continue;

                    case 12:
                        this.justauth = reader.ReadUInt32();
                        continue;
                }
                // Unmatched numbers, such as 13 or higher, land here; the table is made at the
                // first one and kept for the rest of the read.
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                // Takes the reader positioned at the field's value; the loop depends on this call
                // consuming it before the next header is read.
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        /// <summary>
        /// For example, user_name "a" alone writes three bytes: the header for field 1 as a
        /// length-delimited string, the length 1 and the byte for "a".
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.user_name != "") {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(this.user_name, writer);
            }
            if (this.uid != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.uid, writer);
            }
            if (this.platform_id != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.platform_id, writer);
            }
            if (this.time != "") {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.time, writer);
            }
            if (this.server != "") {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(this.server, writer);
            }
            if (this.cm != "") {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(this.cm, writer);
            }
            if (this.device_type != "") {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(this.device_type, writer);
            }
            if (this.flag != "") {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(this.flag, writer);
            }
            // superplayerid comes before selplayerid here because of its lower field number, 9
            // against 10.
            if (this.superplayerid != 0) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.superplayerid, writer);
            }
            if (this.selplayerid != 0) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.selplayerid, writer);
            }
            if (this.foreserverid != 0) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.foreserverid, writer);
            }
            // justauth, field 12, is the last field written; any nonzero value, not only 1, is
            // sent.
            if (this.justauth != 0) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.justauth, writer);
            }
        }
    }
}
