/*
 * Defines a protobuf message of account, device and character details with fourteen typed members
 * on field numbers 1 and 3 to 15. Read dispatches on each field header: varints go to int or uint
 * members, strings to string members, and field 14 is decoded as a nested ColorHSV message between
 * StartSubItem and EndSubItem. Field numbers with no case, including 2, are forwarded to
 * LuaProtoUtility and gathered in a Lua table built for this MsgId. Write emits the typed members
 * in ascending field number, skipping zero numbers, empty strings and a null hair.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgReqDbCreateRole"), Serializable]
    public class MsgReqDbCreateRole : Msg {
        /// <summary>
        /// Declaration order differs from field numbers; for each member the ProtoMember number,
        /// its Read case and its Write header must stay the same.
        /// </summary>
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="host_id", DataFormat=DataFormat.TwosComplement)]
        public int host_id;
        public XLua.LuaTable extend;
        [DefaultValue(0L), ProtoMember(12, IsRequired=false, Name="foreserverid", DataFormat=DataFormat.TwosComplement)]
        public uint foreserverid;
        /// <summary>
        /// Nested message at field 14; null until the input contains that field, and Write skips it
        /// while null.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(14, IsRequired=false, Name="hair", DataFormat=DataFormat.Default)]
        public ColorHSV hair;
        [DefaultValue(0L), ProtoMember(11, IsRequired=false, Name="modelid", DataFormat=DataFormat.TwosComplement)]
        public uint modelid;
        [DefaultValue(0L), ProtoMember(13, IsRequired=false, Name="world_id", DataFormat=DataFormat.TwosComplement)]
        public uint world_id;
        [ProtoMember(3, IsRequired=false, Name="account_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string account_name = "";
        [DefaultValue(0L), ProtoMember(10, IsRequired=false, Name="career", DataFormat=DataFormat.TwosComplement)]
        public uint career;
        [DefaultValue(""), ProtoMember(5, IsRequired=false, Name="device", DataFormat=DataFormat.Default)]
        public string device = "";
        [DefaultValue(""), ProtoMember(15, IsRequired=false, Name="idfa", DataFormat=DataFormat.Default)]
        public string idfa = "";
        [DefaultValue(""), ProtoMember(6, IsRequired=false, Name="loginip", DataFormat=DataFormat.Default)]
        public string loginip = "";
        [ProtoMember(4, IsRequired=false, Name="platformid", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platformid = "";
        [ProtoMember(8, IsRequired=false, Name="rolename", DataFormat=DataFormat.Default), DefaultValue("")]
        public string rolename = "";
        [DefaultValue(0L), ProtoMember(9, IsRequired=false, Name="sex", DataFormat=DataFormat.TwosComplement)]
        public uint sex;
        [DefaultValue(""), ProtoMember(7, IsRequired=false, Name="username", DataFormat=DataFormat.Default)]
        public string username = "";

        public MsgReqDbCreateRole() {
            // Read passes this id to LuaProtoUtility for fields it has no case for.
            this.MsgId = 0xa1c75146;
        }

        public override void Read(ProtoReader reader) {
            // Clearing extend drops extension fields from any earlier read; typed members are not
            // reset and keep old values when absent from the input.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                // Field 2 has no case, so it goes to the Lua table like any number above 15.
                switch (num) {
                    case 1:
                        this.host_id = reader.ReadInt32();
                        continue;

                    case 3:
                        this.account_name = reader.ReadString();
                        continue;

                    case 4:
                        this.platformid = reader.ReadString();
                        continue;

                    case 5:
                        this.device = reader.ReadString();
                        continue;

                    case 6:
                        this.loginip = reader.ReadString();
                        continue;

                    case 7:
                        this.username = reader.ReadString();
                        continue;

                    case 8:
                        this.rolename = reader.ReadString();
                        continue;

                    case 9:
                        this.sex = reader.ReadUInt32();
                        continue;

                    case 10:
                        this.career = reader.ReadUInt32();
                        continue;

                    case 11:
                        this.modelid = reader.ReadUInt32();
                        continue;

                    case 12:
                        this.foreserverid = reader.ReadUInt32();
                        continue;

                    case 13:
                        this.world_id = reader.ReadUInt32();
                        continue;

                    // StartSubItem bounds the reader to the length-delimited sub-message so
                    // hair.Read cannot run past it, and EndSubItem restores the outer position
                    // before the next header.
                    case 14: {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // An existing hair object is read into again rather than replaced, so a
                        // repeated field 14 lands on the same instance.
                        if (this.hair == null) {
                            this.hair = new ColorHSV();
                        }
                        this.hair.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        continue;
                    }
                    case 15:
                        this.idfa = reader.ReadString();
                        continue;
                }
                // The table is created on the first unmatched field and reused for the rest of
                // this read, so a message with none leaves extend null.
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        /// <summary>
        /// Output follows ascending field number, not declaration order; for example host_id 5 and
        /// rolename "a" produce field 1 then field 8, and an instance left at its defaults writes
        /// no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer) {
            if (this.host_id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.host_id, writer);
            }
            // An empty string counts as unset and is omitted; every string member starts as "", so
            // a fresh reader instance ends up with the same value.
            if (this.account_name != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.platformid != "") {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.platformid, writer);
            }
            if (this.device != "") {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(this.device, writer);
            }
            if (this.loginip != "") {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(this.loginip, writer);
            }
            if (this.username != "") {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(this.username, writer);
            }
            if (this.rolename != "") {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(this.rolename, writer);
            }
            // Unsigned members go out as plain varints: 300 takes two bytes, and 0 is skipped
            // entirely.
            if (this.sex != 0) {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.sex, writer);
            }
            if (this.career != 0) {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.career, writer);
            }
            if (this.modelid != 0) {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.modelid, writer);
            }
            if (this.foreserverid != 0) {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.foreserverid, writer);
            }
            if (this.world_id != 0) {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.world_id, writer);
            }
            if (this.hair != null) {
                // WireType.String marks field 14 as length-delimited; StartSubItem and EndSubItem
                // around hair.Write let the writer supply the length prefix of the nested bytes.
                ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.hair, writer);
                this.hair.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (this.idfa != "") {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                ProtoWriter.WriteString(this.idfa, writer);
            }
        }
    }
}
