/*
 * Handles a protobuf message carrying a single string, uid, at field 2. Field 1 has no case here,
 * so if it arrives Read routes it to the Lua extend table like any unknown field. Write emits
 * field 2 only when uid is non-empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestDeletePlayerMentorCard")]
    public partial class MsgRequestDeletePlayerMentorCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default), DefaultValue("")]
        public string uid = "";
        public MsgRequestDeletePlayerMentorCard()
        {
            MsgId = Convert.ToUInt32("0e8be8ad", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Reset on each Read; uid is not, so input without field 2 leaves uid at whatever it
            // held before.
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 2:
                        this.uid = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, key);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // An empty uid produces an empty message body, which a fresh instance decodes back to
            // its initial "".
            if (this.uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
            }
        }
    }
}
