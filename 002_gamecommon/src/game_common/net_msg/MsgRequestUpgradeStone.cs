/*
 * Defines a protobuf message with hole_index and equip_grid under fields 1 and 2 and two repeated
 * nested lists, ItemPos under 3 and QuickBuyItem under 4, with hand-written Read and Write. Read
 * consumes field headers until the reader returns 0. It rebuilds each list from a run of entries
 * with the same field number, and stores unrecognised numbers in the Lua table in extend. Write
 * skips zero integers and writes every list element as its own length-prefixed entry, using the
 * element's own Write between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestUpgradeStone")]
    public class MsgRequestUpgradeStone : Msg 
    {
        public MsgRequestUpgradeStone()
        {
            MsgId = 106906226;
        }
        
        /// <summary>
        /// Null after Read unless some field number outside 1 to 4 was present.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hole_index;
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"equip_grid", DataFormat = DataFormat.TwosComplement)]
        public int equip_grid;
        /// <summary>
        /// Repeated field 3: every element is a separate entry, not a packed block.
        /// </summary>
        [ProtoMember(3, Name = @"cost_item_list", DataFormat = DataFormat.Default)]
        public List<ItemPos> cost_item_list = new List<ItemPos>();
        [ProtoMember(4, Name = @"buy_item_list", DataFormat = DataFormat.Default)]
        public List<QuickBuyItem> buy_item_list = new List<QuickBuyItem>();
      
        public override void Read(ProtoReader reader)
        {
            // Clearing extend first keeps unknown fields from a previous decode out of this one.
            // Integer fields are not cleared.
            extend = null;
            int fieldNumber;
            // A header of 0 means the stream or the enclosing sub-item has ended.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        hole_index = reader.ReadInt32();
                        break;
                    case 2:
                        equip_grid = reader.ReadInt32();
                        break;
                    case 3:
                        // The do-while loop keeps reading elements while TryReadFieldHeader finds
                        // field 3 again. A header for any other field is left unread for the outer
                        // switch.
                        int _cost_item_lsFieldNumber = reader.FieldNumber;
                        // Clearing on the first element drops entries from an earlier Read of this
                        // instance.
                        cost_item_list.Clear();
                        do
                        {
                            // The sub-item bounds make ItemPos.Read stop at this element's length.
                            // EndSubItem must be called with the same token before the next
                            // header.
                            var subItem_cost_item_list = ProtoReader.StartSubItem(reader);
                            ItemPos cost_item_listTemp = new ItemPos();
                            cost_item_listTemp.Read(reader);
                            cost_item_list.Add(cost_item_listTemp);
                            ProtoReader.EndSubItem(subItem_cost_item_list, reader);
                        }
                        while (reader.TryReadFieldHeader(_cost_item_lsFieldNumber));
                        break;
                    case 4:
                        // Field 4 is handled like field 3: the list is cleared on its first
                        // element and filled while the headers keep repeating 4.
                        int _buy_item_lsFieldNumber = reader.FieldNumber;
                        buy_item_list.Clear();
                        do
                        {
                            // QuickBuyItem.Read runs inside the sub-item bounds, just like the
                            // ItemPos elements.
                            var subItem_buy_item_list = ProtoReader.StartSubItem(reader);
                            QuickBuyItem buy_item_listTemp = new QuickBuyItem();
                            buy_item_listTemp.Read(reader);
                            buy_item_list.Add(buy_item_listTemp);
                            ProtoReader.EndSubItem(subItem_buy_item_list, reader);
                        }
                        while (reader.TryReadFieldHeader(_buy_item_lsFieldNumber));
                        break;
                    default:
                        // Field numbers outside 1 to 4 reach LuaProtoUtility and land in extend,
                        // which is created once per Read on the first such field.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            // Zero values are not sent. For example, hole_index 1 with equip_grid 0 outputs only
            // 0x08 0x01.
            if (hole_index != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(hole_index, writer);
            }
            if (equip_grid != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip_grid, writer);
            }
            // A null or empty list contributes no bytes. Two elements produce two entries, each
            // beginning with 0x1A.
            if (cost_item_list != null)
            {
                foreach (var item in cost_item_list)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var tokenCost_item_list = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenCost_item_list, writer);
                }
            }
            // Field 4 entries begin with header byte 0x22 ((4 << 3) | 2).
            if (buy_item_list != null)
            {
                foreach (var item in buy_item_list)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    // Each element needs its own StartSubItem/EndSubItem pair so its length prefix
                    // covers exactly the bytes its Write produced.
                    var tokenBuy_item_list = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenBuy_item_list, writer);
                }
            }
        }

	}//class end
}//namespace end
