/*
 * Protobuf message pairing a uid string on field 1 with an unsigned time on field 4; this class
 * uses no field numbers 2 or 3. Read maps the known numbers to fields and sends the others,
 * including 2 and 3 if present, into the extend Lua table. Write emits uid when it is non-empty
 * and time when it is non-zero.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "ShareDownloadRecord")]
    public class ShareDownloadRecord : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null;
        [ProtoMember(1, IsRequired = false, Name = "uid", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string uid = "";
        [ProtoMember(4, IsRequired = false, Name = "time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint time;

        public ShareDownloadRecord()
        {
            this.MsgId = 3439874283u;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset; uid and time keep their old values when the input omits them.
            this.extend = null;
            int num = 0;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int num2 = num;
                switch (num2)
                {
                    case 1:
                        this.uid = reader.ReadString();
                        break;
                    case 4:
                        this.time = reader.ReadUInt32();
                        break;
                    default:
                        {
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

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An empty uid is skipped; a non-empty one goes out as a length-delimited string on
            // field 1.
            if (this.uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
            }
            // A time of 0 is skipped; otherwise time is written as an unsigned varint on field 4,
            // after uid.
            if (this.time != 0u)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.time, writer);
            }
        }
    }
}
