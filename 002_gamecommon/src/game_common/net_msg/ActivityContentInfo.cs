/*
 * Protobuf message carrying one activity content entry: seven numbered fields plus an extend Lua
 * table for fields this class does not know. Read walks field headers until the stream ends,
 * storing numbers 1 to 7 and handing any other number to LuaProtoUtility, which fills extend.
 * Write emits the known fields in ascending number order and omits any that hold zero or an empty
 * string. The constructor sets MsgId to the same id that ActivityData_register passes to
 * MsgFactory for this type.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using System;
    using System.ComponentModel;
    using XLua;
    
    
    [Serializable, ProtoContract(Name="ActivityContentInfo")]
    public class ActivityContentInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds field numbers outside 1 to 7 read from the stream. It stays null until Read meets
        /// the first such field, and Write does not emit it.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="content_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int content_id;
        [ProtoMember(2, IsRequired=false, Name="player_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint player_id;
        [ProtoMember(3, IsRequired=false, Name="desc_player_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
        public uint desc_player_id;
        [ProtoMember(5, IsRequired=false, Name="praise_num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int praise_num;
        /// <summary>
        /// Declared after field 5, but Read dispatches by number and Write emits field 4 before 5,
        /// so member order does not change the wire layout.
        /// </summary>
        [ProtoMember(4, IsRequired=false, Name="content", DataFormat=DataFormat.Default), DefaultValue("")]
        public string content = "";
        [ProtoMember(6, IsRequired=false, Name="send_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string send_name = "";
        [ProtoMember(7, IsRequired=false, Name="receive_name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string receive_name = "";
        
        public ActivityContentInfo()
        {
            this.MsgId = 3879027265u;
            return;
        }

        public override void Read(ProtoReader reader)
        {
            // Dropped on every Read so unknown fields from an earlier message do not carry over.
            // Known fields are not reset, so any field absent from the stream keeps its previous
            // value.
            this.extend = null;
            int field;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        this.content_id = reader.ReadInt32();
                        break;
                    
                    case 2:
                        this.player_id = reader.ReadUInt32();
                        break;
                    
                    case 3:
                        this.desc_player_id = reader.ReadUInt32();
                        break;
                    
                    case 4:
                        this.content = reader.ReadString();
                        break;
                    
                    case 5:
                        this.praise_num = reader.ReadInt32();
                        break;
                    
                    case 6:
                        this.send_name = reader.ReadString();
                        break;
                    
                    case 7:
                        this.receive_name = reader.ReadString();
                        break;
                    
                    default:
                        // The table is created lazily, once per Read, from the LuaManager
                        // environment, and every later unknown field in the same Read is added to
                        // that table.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Each field is written only when it is non-default. Numbers use the varint wire type
            // and strings are length-delimited, so a reader decoding a zero or empty value sees
            // the field as absent.
            if (this.content_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.content_id, writer);
            }
            if (this.player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            if (this.desc_player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.desc_player_id, writer);
            }
            if (this.content != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(this.content, writer);
            }
            if (this.praise_num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.praise_num, writer);
            }
            if (this.send_name != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(this.send_name, writer);
            }
            if (this.receive_name != string.Empty)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(this.receive_name, writer);
            }
            return;
        }
    }
}
