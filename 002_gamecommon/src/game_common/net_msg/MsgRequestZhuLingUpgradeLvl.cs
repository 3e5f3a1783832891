/*
 * Request message with a single unsigned equip_grid field, serialised by hand-written protobuf
 * code. Read puts field 1 into equip_grid and hands every other field number to Lua helpers, which
 * add it to extend, a Lua table created on the first such field. Write emits equip_grid under
 * field 1 as a varint unless it is zero.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestZhuLingUpgradeLvl")]
    public class MsgRequestZhuLingUpgradeLvl : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint equip_grid;
        public MsgRequestZhuLingUpgradeLvl() {
            MsgId = 4001622629;
        }

        public override void Read(ProtoReader reader) {
            // Only extend is reset here; equip_grid keeps its earlier value when the input lacks
            // field 1.
            extend = null;
            int num;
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
            // Zero is treated as absent, so a zero equip_grid writes nothing and a reader sees the
            // default.
            if (equip_grid != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(equip_grid, writer);
            }
        }
    }
}
