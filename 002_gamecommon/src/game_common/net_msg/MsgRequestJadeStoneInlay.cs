/*
 * Request message holding two signed ints, hole_index and equip_grid, and an optional nested
 * ItemPos, cost_item_pos, with protobuf Read and Write coded by hand. Read maps field numbers 1
 * and 2 to the ints and 3 to the sub-message. Any other number goes to Lua helpers that build the
 * extend table on first use. Write emits each int only when it is non-zero and the sub-message
 * only when it is not null, so a message left at its defaults writes no bytes.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestJadeStoneInlay")]
    public class MsgRequestJadeStoneInlay : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hole_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int equip_grid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"cost_item_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue((string)null)]
        public ItemPos cost_item_pos;
        public MsgRequestJadeStoneInlay() {
            MsgId = 699510864;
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
                        // This is a signed varint. Under TwosComplement a negative value takes ten
                        // bytes on the wire, and ReadInt32 reads it back as the same negative
                        // number.
                        hole_index = reader.ReadInt32();
                        break;
                    case 2:
                        equip_grid = reader.ReadInt32();
                        break;
                    case 3:
                        // The sub-item token bounds reading to field 3's length prefix, and
                        // EndSubItem returns the reader to this message.
                        subItemToken = ProtoReader.StartSubItem(reader);
                        // An existing ItemPos is read into rather than replaced.
                        if (cost_item_pos == null) {
                            cost_item_pos = new ItemPos();
                        }
                        cost_item_pos.Read(reader);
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
            if (hole_index != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(hole_index, writer);
            }
            if (equip_grid != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip_grid, writer);
            }
            if (cost_item_pos != null) {
                // The header, StartSubItem, ItemPos.Write and EndSubItem must run in this order so
                // that the length prefix covers exactly the nested bytes.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(cost_item_pos, writer);
                cost_item_pos.Write(writer);
                ProtoWriter.EndSubItem(subItemToken, writer);
            }
        }
    }
}
