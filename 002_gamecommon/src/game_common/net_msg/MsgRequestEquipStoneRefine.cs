/*
 * Request message with three unsigned fields, item_id, num and equip_grid, at field numbers 1 to
 * 3, with protobuf Read and Write written by hand. Read loops over field headers, stores the three
 * known fields, and sends any other field number to Lua helpers that fill the extend table. Write
 * emits each field as a varint only when it is non-zero.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestEquipStoneRefine")]
    public class MsgRequestEquipStoneRefine : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint item_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint equip_grid;
        public MsgRequestEquipStoneRefine() {
            // Fixed id that the default branch of Read passes to the Lua helpers when it stores an
            // unknown field.
            MsgId = 4281931308;
        }

        public override void Read(ProtoReader reader) {
            extend = null;
            // This local shadows the num field, which is why case 2 assigns through this.num.
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // Without this., the value would go into the local header number and the
                        // field would stay unset.
                        this.num = reader.ReadUInt32();
                        break;
                    case 3:
                        equip_grid = reader.ReadUInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // Created once per Read, on the first field number outside 1 to 3.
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
            // Here num is the field, because Write has no local of that name.
            if (num != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(num, writer);
            }
            if (equip_grid != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(equip_grid, writer);
            }
        }
    }
}
