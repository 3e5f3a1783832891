/*
 * Request message with signed hole_index and equip_grid plus a repeated list of ItemPos entries,
 * cost_item_list, encoded as protobuf by hand. Read fills the ints from fields 1 and 2, reads a
 * run of consecutive field 3 entries into the list, and gives any other field number to Lua
 * helpers that collect it in extend. Write emits the ints when they are non-zero, then one field 3
 * record per list item, in list order.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestUpgradeJadeStone")]
    public class MsgRequestUpgradeJadeStone : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int hole_index;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(0)]
        public int equip_grid;
        [global::ProtoBuf.ProtoMember(3, Name = @"cost_item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<ItemPos> cost_item_list = new List<ItemPos>();
        public MsgRequestUpgradeJadeStone() {
            MsgId = 1422213209;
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
                        hole_index = reader.ReadInt32();
                        break;
                    case 2:
                        equip_grid = reader.ReadInt32();
                        break;
                    case 3:
                        // Same value as the header just read, 3; TryReadFieldHeader below compares
                        // each following header against it.
                        num = reader.FieldNumber;
                        // Entries from an earlier use of this object are dropped before the new
                        // run is read.
                        cost_item_list.Clear();
                        do
                        {
                            subItemToken = ProtoReader.StartSubItem(reader);
                            // Each entry gets a fresh ItemPos, so list items never share an
                            // instance.
                            ItemPos itemPos = new ItemPos();
                            itemPos.Read(reader);
                            cost_item_list.Add(itemPos);
                            ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(num));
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
            if (cost_item_list != null) {
                List<ItemPos>.Enumerator enumerator = cost_item_list.GetEnumerator();
                while (enumerator.MoveNext()) {
                    ItemPos item = enumerator.Current;
                    // Repeated sub-messages are not packed: each item gets its own header and its
                    // own length prefix.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(subItemToken, writer);
                }
            }
        }
    }
}
