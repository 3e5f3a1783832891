/*
 * Response message with a single signed result field, parsed and written with hand-coded protobuf
 * calls. Read stores field 1 in result and routes every other field number to Lua helpers that add
 * it to extend, creating that table once per Read when the first such field appears. Write puts
 * result under field 1 as a varint, and skips it when it is zero.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseDismantilingGodEquip")]
    public class MsgResponseDismantilingGodEquip : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int result;
        public MsgResponseDismantilingGodEquip() {
            MsgId = 815816877;
        }

        public override void Read(ProtoReader reader) {
            // Reset so that unknown fields from a previous Read are not kept; result itself is
            // left as it was if field 1 is missing.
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
