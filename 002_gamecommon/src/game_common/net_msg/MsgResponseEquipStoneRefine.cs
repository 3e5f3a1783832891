/*
 * Response message carrying one signed int, result, with protobuf Read and Write coded by hand.
 * Read fills result from field 1 and stores any other field number in extend through Lua helpers,
 * which create the table at the first such field. Write emits result as a varint under field 1
 * only when it is non-zero.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseEquipStoneRefine")]
    public class MsgResponseEquipStoneRefine : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int result;
        public MsgResponseEquipStoneRefine() {
            MsgId = 3396065212;
        }

        public override void Read(ProtoReader reader) {
            // Only extend is cleared; a result from an earlier Read remains if the new input omits
            // field 1.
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
            // A zero result is left out, so the reader falls back to the default of zero.
            if (result != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}
