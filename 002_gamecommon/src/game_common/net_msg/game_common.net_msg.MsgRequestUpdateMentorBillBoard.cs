/*
 * Holds one string, bill_board, as protobuf field 1 and reads and writes it by hand. Unknown field
 * numbers met during Read are handed to LuaProtoUtility along with the lazily created extend
 * table. Write sends nothing when the string is empty.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestUpdateMentorBillBoard")]
    public partial class MsgRequestUpdateMentorBillBoard : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name=@"bill_board", DataFormat = DataFormat.Default), DefaultValue("")]
        public string bill_board = "";
        public MsgRequestUpdateMentorBillBoard()
        {
            MsgId = Convert.ToUInt32("cae71826", 16);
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
                        // A later occurrence of field 1 in the same input overwrites an earlier
                        // one, so the last value wins.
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
            // The comparison is by value against "", so an empty bill_board yields an empty
            // message body.
            if (this.bill_board != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.bill_board, writer);
            }
        }
    }
}
