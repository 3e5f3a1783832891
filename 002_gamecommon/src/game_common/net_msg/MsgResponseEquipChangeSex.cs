/*
 * Response message with a single signed int, result, read and written as protobuf by hand. Read
 * loops over the field headers, taking field 1 into result and giving any other number to Lua
 * helpers that collect it in extend. Write skips a zero result, so a message with a zero result
 * serialises to nothing.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    //响应装备转性别
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseEquipChangeSex")]
    public class MsgResponseEquipChangeSex : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int result;
        public MsgResponseEquipChangeSex() {
            // Fixed id for this message type, passed to the Lua helpers along with each unknown
            // field.
            MsgId = 1780376454;
        }

        public override void Read(ProtoReader reader) {
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created lazily, so extend stays null when every field was
                        // known.
                        if (extend == null) {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, num);
                        break;
                }
            }
        }
        public override void Write(ProtoWriter writer) {
            if (result != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}
