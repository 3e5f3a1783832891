/*
 * Reads and writes a protobuf message with two strings, uid at field 1 and content at field 3,
 * through hand-written Read and Write. Field 2 has no case, so a field 2 in the input, like any
 * other unmatched number, goes to LuaProtoUtility together with the lazily created extend table.
 * Write skips empty strings, so a message whose strings are both empty serializes to no bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestApplyForumCard")]
    public partial class MsgRequestApplyForumCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = DataFormat.Default), DefaultValue("")]
        public string uid = "";
        [ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default), DefaultValue("")]
        public string content = "";
        public MsgRequestApplyForumCard()
        {
            // The hex string is parsed base 16 into the uint message identifier; a non-hex string
            // would throw FormatException when the message is constructed.
            MsgId = Convert.ToUInt32("ec73d3b7", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        this.uid = reader.ReadString();
                        break;
                    case 3:
                        this.content = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // Created at most once per Read, on the first unknown field, and tied to
                        // this message's MsgId.
                        if (extend == null)
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, key);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.uid != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.uid, writer);
            }
            if (this.content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.content, writer);
            }
        }
    }
}
