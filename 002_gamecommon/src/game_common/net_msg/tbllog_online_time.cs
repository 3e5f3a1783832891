/*
 * Encodes a six-field protobuf message, with two uint, two string and two int fields, through
 * hand-written Read and Write. The constructor fixes base.MsgId. Read stores numbers 1 to 6 in
 * members and puts any other number into a Lua table in extend. Write outputs the non-default
 * members in number order.
 */
namespace game_common.net_msg
{
    using System;
    using System.ComponentModel;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;

    [Serializable, ProtoContract(Name="tbllog_online_time")]
    public class tbllog_online_time : Msg
    {
        /// <summary>
        /// Sets the id that Read passes to LuaProtoUtility for unrecognised fields.
        /// </summary>
        public tbllog_online_time()
        {
            base.MsgId = 0x758072e0;
        }

        /// <summary>
        /// Fields that do not appear keep their earlier values, and a repeated field keeps the last
        /// value read.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Dropped at the start so that extend describes only this input.
            this.extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                int num = reader.FieldNumber;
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
                        this.time_duration = reader.ReadInt32();
                        break;

                    case 6:
                        this.log_time = reader.ReadInt32();
                        break;

                    default:
                        {
                            // Field numbers from 7 up land here. The table is made on the first
                            // one, and the Lua environment is looked up from LuaManager.Instance
                            // each time.
                            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                            if (this.extend == null)
                            {
                                this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Each check compares against the member's default, so zero or empty members cost no
        /// bytes. Example: time_duration 3600 gives header 0x28, then varint 0x90 0x1C.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            if (this.platform != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(this.platform, writer);
            }
            if (this.account_name != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.account_name, writer);
            }
            // time_duration is signed, so a negative value is still written, as a ten-byte varint.
            if (this.time_duration != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.time_duration, writer);
            }
            if (this.log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.log_time, writer);
            }
        }

        /// <summary>
        /// Filled only by Read, for field numbers this class does not declare; null otherwise.
        /// </summary>
        public XLua.LuaTable extend;


        [DefaultValue((long)0L), ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement)]
        public uint id;

        [ProtoMember(2, IsRequired=false, Name="role_id", DataFormat=DataFormat.TwosComplement), DefaultValue((long)0L)]
        public uint role_id;

        [ProtoMember(3, IsRequired=false, Name="platform", DataFormat=DataFormat.Default), DefaultValue("")]
        public string platform = "";

        [ProtoMember(4, IsRequired=false, Name="account_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string account_name = "";

        /// <summary>
        /// Field number 5 here, and 6 for log_time, must match the literal numbers used in Read and
        /// Write.
        /// </summary>
        [ProtoMember(5, IsRequired=false, Name="time_duration", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int time_duration;

        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="log_time", DataFormat=DataFormat.TwosComplement)]
        public int log_time;
    }
}
