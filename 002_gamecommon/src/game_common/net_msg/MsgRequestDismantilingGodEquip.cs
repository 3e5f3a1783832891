/*
 * Request message that carries a single unsigned equip_grid field, with protobuf Read and Write
 * written out by hand. Read fills equip_grid from field 1 and routes every other field number
 * through Lua helpers into the extend table, which it creates only when the first such field
 * appears. Write emits field 1 as a varint only when equip_grid is non-zero, so zero and absent
 * read back the same.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestDismantilingGodEquip")]
    public class MsgRequestDismantilingGodEquip : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint equip_grid;
        public MsgRequestDismantilingGodEquip() {
            MsgId = 3283322507;
        }

        public override void Read(ProtoReader reader) {
            extend = null;
            int num;
            // The loop ends when ReadFieldHeader returns a value that is not positive, which marks
            // the end of this message.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        equip_grid = reader.ReadUInt32();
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
            if (equip_grid != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(equip_grid, writer);
            }
        }
    }
}
