/*
 * Response message carrying one signed int, result, with protobuf Read and Write written by hand.
 * Read takes field 1 into result and stores any other field number in the extend Lua table through
 * Lua helpers, building that table on the first such field. Write emits result as a varint only
 * when it is non-zero, so a zero result produces an empty body.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseDisassEquip")]
    public class MsgResponseDisassEquip : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int result;
        public MsgResponseDisassEquip() {
            MsgId = 2055444460;
        }

        public override void Read(ProtoReader reader) {
            extend = null;
            // Holds each field number; the loop stops at the first header that is not positive,
            // the end of input.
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
