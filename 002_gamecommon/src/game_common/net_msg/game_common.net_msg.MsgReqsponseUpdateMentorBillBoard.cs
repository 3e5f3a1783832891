/*
 * Encodes and decodes a two-field protobuf message by hand: an int `result` at field 1 and a
 * string `bill_board` at field 2. Read loops over field headers until the input ends. It stores
 * the known fields and passes any other field number to a Lua table through LuaProtoUtility. Write
 * emits only fields that differ from their defaults.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgReqsponseUpdateMentorBillBoard")]
    public partial class MsgReqsponseUpdateMentorBillBoard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement), DefaultValue((int)0)]
        public int result;
        [ProtoMember(2, IsRequired = false, Name=@"bill_board", DataFormat = DataFormat.Default), DefaultValue("")]
        public string bill_board = "";
        public MsgReqsponseUpdateMentorBillBoard()
        {
            MsgId = Convert.ToUInt32("969f2ceb", 16);
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared on each Read so extend is non-null only if this input held an unknown field;
            // result and bill_board are not reset, so a field missing from the input keeps its
            // earlier value.
            extend = null;
            int key = 0;
            while ((key = reader.ReadFieldHeader()) > 0)
            {
                switch (key)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        this.bill_board = reader.ReadString();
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
            // Only zero is skipped, so a negative result is still written, as a ten-byte varint.
            if (this.result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.bill_board != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.bill_board, writer);
            }
        }
    }
}
