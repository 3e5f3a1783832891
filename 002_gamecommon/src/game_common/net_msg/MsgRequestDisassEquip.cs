/*
 * Request message with two unsigned fields, item_id and bag_grid, plus protobuf Read and Write
 * routines written out by hand. Read walks the field headers, fills the known fields, and hands
 * any other field number to Lua helpers that store it in a Lua table held in extend. Write emits
 * only the known fields that are non-zero, each as a varint under its field number.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestDisassEquip")]
    public class MsgRequestDisassEquip : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds the fields with unknown numbers from the last Read; it stays null when none were
        /// seen.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint item_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"bag_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0L)]
        public uint bag_grid;
        public MsgRequestDisassEquip() {
            MsgId = 3652816445;
        }

        public override void Read(ProtoReader reader) {
            // Cleared first so that a table from an earlier Read does not survive. item_id and
            // bag_grid are not reset, so they keep their old values if they are absent from the
            // input.
            extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        item_id = reader.ReadUInt32();
                        break;
                    case 2:
                        bag_grid = reader.ReadUInt32();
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
            if (bag_grid != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(bag_grid, writer);
            }
        }
    }
}
