/*
 * Request message with an unsigned item_id and a nested ItemPos, src_item_pos, read and written as
 * protobuf by hand. Read handles field 1 as a varint and field 2 as a length-delimited
 * sub-message, and passes any other field number to Lua helpers that collect it in extend. Write
 * skips item_id when it is zero and src_item_pos when it is null.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    //请求装备转性别
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestEquipChangeSex")]
    public class MsgRequestEquipChangeSex : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint item_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"src_item_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ItemPos src_item_pos;
        public MsgRequestEquipChangeSex() {
            MsgId = 3143191688;
        }

        public override void Read(ProtoReader reader) {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                global::ProtoBuf.SubItemToken subItemToken;
                switch (num)
                {
                    case 1:
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // StartSubItem limits reading to the nested message's length, so
                        // ItemPos.Read stops at its end. EndSubItem must follow to return to the
                        // outer message.
                        subItemToken = ProtoReader.StartSubItem(reader);
                        // An existing instance is reused, so a second field 2 in the same input is
                        // read into the same object rather than a fresh one.
                        if (src_item_pos == null) {
                            src_item_pos = new ItemPos();
                        }
                        src_item_pos.Read(reader);
                        ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer) {
            if (item_id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(item_id, writer);
            }
            if (src_item_pos != null) {
                // WireType.String marks a length-prefixed payload; the sub-item token lets the
                // writer fill in that length once ItemPos.Write finishes.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(src_item_pos, writer);
                src_item_pos.Write(writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
    }
}
