/*
 * Encodes and decodes an eight-field protobuf message of five strings and three unsigned numbers,
 * field by field through ProtoReader and ProtoWriter. Read matches header numbers 1 to 8 to
 * members and passes any other number to LuaProtoUtility, gathering those fields in an extend
 * table that is null unless one appears. Write walks the same numbers in ascending order and
 * writes only members that differ from their initial value, "" or 0.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgRequestFNSDKLogin"), Serializable]
    public class MsgRequestFNSDKLogin : Msg {
        [DefaultValue(""), ProtoMember(3, IsRequired=false, Name="ext", DataFormat=DataFormat.Default)]
        public string ext = "";
        [ProtoMember(4, IsRequired=false, Name="device_type", DataFormat=DataFormat.Default), DefaultValue("")]
        public string device_type = "";
        /// <summary>
        /// Filled only with fields numbered outside 1 to 8; Write does not serialise it, so they
        /// are not sent back out.
        /// </summary>
        public XLua.LuaTable extend;
        [DefaultValue(0L), ProtoMember(6, IsRequired=false, Name="foreserverid", DataFormat=DataFormat.TwosComplement)]
        public uint foreserverid;
        /// <summary>
        /// A uint compared against 0 in Write, so any nonzero value, not only 1, is written as
        /// field 7.
        /// </summary>
        [ProtoMember(7, IsRequired=false, Name="justauth", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint justauth;
        [DefaultValue(""), ProtoMember(8, IsRequired=false, Name="packagename", DataFormat=DataFormat.Default)]
        public string packagename = "";
        [ProtoMember(5, IsRequired=false, Name="selplayerid", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint selplayerid;
        [ProtoMember(2, IsRequired=false, Name="uid", DataFormat=DataFormat.Default), DefaultValue("")]
        public string uid = "";
        [DefaultValue(""), ProtoMember(1, IsRequired=false, Name="user_name", DataFormat=DataFormat.Default)]
        public string user_name = "";

        public MsgRequestFNSDKLogin() {
            // Each message class sets its own MsgId here; the Lua helpers receive it alongside
            // each unknown field.
            this.MsgId = 0x82472874;
        }

        public override void Read(ProtoReader reader) {
            // Resetting extend keeps a reused instance from carrying an earlier table, while typed
            // members stay as they were unless the input sets them again.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        this.user_name = reader.ReadString();
                        continue;

                    case 2:
                        this.uid = reader.ReadString();
                        continue;

                    case 3:
                        this.ext = reader.ReadString();
                        continue;

                    case 4:
                        this.device_type = reader.ReadString();
                        continue;

                    case 5:
                        this.selplayerid = reader.ReadUInt32();
                        continue;

                    case 6:
                        this.foreserverid = reader.ReadUInt32();
                        continue;

                    case 7:
                        this.justauth = reader.ReadUInt32();
                        continue;

                    case 8:
                        this.packagename = reader.ReadString();
                        continue;
                }
                // Reached for header numbers with no case; the extend table is built once, at the
                // first such field.
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer) {
            // Strings are written as length-prefixed UTF-8; an empty user_name is left out and a
            // reader keeps its default "".
            if (this.user_name != "") {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(this.user_name, writer);
            }
            if (this.uid != "") {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.uid, writer);
            }
            if (this.ext != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.ext, writer);
            }
            if (this.device_type != "") {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.device_type, writer);
            }
            // Field 5 and the other unsigned members use varints: a value under 128 takes one
            // byte, 128 takes two.
            if (this.selplayerid != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.selplayerid, writer);
            }
            if (this.foreserverid != 0) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.foreserverid, writer);
            }
            if (this.justauth != 0) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.justauth, writer);
            }
            // packagename has the highest field number and so comes last in the output.
            if (this.packagename != "") {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(this.packagename, writer);
            }
        }
    }
}
