/*
 * Serializes a three-field protobuf message by hand: player_id (uint, field 2), content (string,
 * field 3) and type (int, field 4). Read accepts the fields in any order through its switch. Any
 * other number, including field 1, goes to the Lua extend table built by LuaProtoUtility. Write
 * emits the fields in the order 2, 3, 4 and skips each one that holds its default.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestSendPlayerMentorCard")]
    public partial class MsgRequestSendPlayerMentorCard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement), DefaultValue((uint)0)]
        public uint player_id;
        /// <summary>
        /// Declared before content but numbered 4; Write still emits it last, after content at
        /// field 3.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int type;
        [ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = DataFormat.Default), DefaultValue("")]
        public string content = "";
        public MsgRequestSendPlayerMentorCard()
        {
            MsgId = Convert.ToUInt32("ad83f57a", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 2:
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.content = reader.ReadString();
                        break;
                    case 4:
                        this.type = reader.ReadInt32();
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
            if (this.player_id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if (this.content != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.content, writer);
            }
            // type is written as a signed varint, so a negative value such as -1 costs ten bytes.
            // A zero is omitted, and the reader then keeps whatever type it held, which is 0 only
            // on a freshly constructed message.
            if (this.type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
            }
        }
    }
}
