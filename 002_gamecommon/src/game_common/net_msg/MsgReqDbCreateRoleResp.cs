/*
 * Holds five values, an int, a uint id, two strings and a uint result, as a protobuf message with
 * hand-written encoding. Read assigns fields 1 to 5 by header number and forwards any other number
 * to LuaProtoUtility, which fills an extend table made on first use. Write emits fields 1 to 5 in
 * that order, leaving out zeros and empty strings.
 */
namespace game_common.net_msg {
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.ComponentModel;

    [ProtoContract(Name="MsgReqDbCreateRoleResp"), Serializable]
    public class MsgReqDbCreateRoleResp : Msg {
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="host_id", DataFormat=DataFormat.TwosComplement)]
        public int host_id;
        public XLua.LuaTable extend;
        /// <summary>
        /// Declared near the top but carried as field 5, so it is written last; position in the
        /// class has no effect on the wire.
        /// </summary>
        [DefaultValue(0L), ProtoMember(5, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement)]
        public uint result;
        [ProtoMember(3, IsRequired=false, Name="account_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string account_name = "";
        [DefaultValue(0L), ProtoMember(2, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
        public uint playerid;
        [DefaultValue(""), ProtoMember(4, IsRequired=false, Name="rolename", DataFormat=DataFormat.Default)]
        public string rolename = "";

        public MsgReqDbCreateRoleResp() {
            this.MsgId = 0xac20db66;
        }

        public override void Read(ProtoReader reader) {
            // Resets only extend; the other members keep their values from before when the new
            // input omits them.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0) {
                switch (num) {
                    case 1:
                        this.host_id = reader.ReadInt32();
                        continue;

                    case 2:
                        this.playerid = reader.ReadUInt32();
                        continue;

                    case 3:
                        this.account_name = reader.ReadString();
                        continue;

                    case 4:
                        this.rolename = reader.ReadString();
                        continue;

                    case 5:
                        this.result = reader.ReadUInt32();
                        continue;
                }
                // Any field number other than 1 to 5 ends here; the value is handed to
                // ReadFieldItem, which must consume it before the loop reads the next header.
                LuaManager manager = LuaManager.Instance;
                if (this.extend == null) {
                    this.extend = LuaProtoUtility.CreateLuaTable(manager.LuaEnv.L, manager.LuaEnv.translator, this.MsgId);
                }
                LuaProtoUtility.ReadFieldItem(manager.LuaEnv.L, reader, manager.LuaEnv.translator, this.extend, this.MsgId, num);
            }
        }

        public override void Write(ProtoWriter writer) {
            // host_id is a signed int, so a negative value is encoded as a ten-byte varint rather
            // than skipped; only 0 is omitted.
            if (this.host_id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.host_id, writer);
            }
            if (this.playerid != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.playerid, writer);
            }
            if (this.account_name != "") {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.rolename != "") {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.rolename, writer);
            }
            if (this.result != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.result, writer);
            }
        }
    }
}
