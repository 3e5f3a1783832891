/*
 * Defines a protobuf message with two integers, hole_index and equip_grid, and two repeated lists
 * of nested messages, ItemPos and QuickBuyItem, under field numbers 1 to 4, with hand-written Read
 * and Write methods. Read walks field headers until the reader reports the end. It fills the known
 * fields, and any other field number goes into a Lua table held in extend. Write emits only the
 * integers that are not zero, plus one length-prefixed entry per list element. Each nested element
 * encodes itself through its own Read or Write, called between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestInlayStone")]
    public class MsgRequestInlayStone : Msg 
    {
        /// <summary>
        /// Every instance carries its MsgId from construction. Read also passes MsgId to
        /// LuaProtoUtility when it builds the extend table.
        /// </summary>
        public MsgRequestInlayStone()
        {
            MsgId = 3394227756;
        }
        
        /// <summary>
        /// Stays null after Read unless at least one unrecognised field number was decoded. Write
        /// does not emit its contents.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// Field number 1 here must match case 1 in Read and the header in Write. The attribute and
        /// the hand-written code each state the number separately.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hole_index;
        [ProtoMember(2, IsRequired = false, Name = @"equip_grid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int equip_grid;
        /// <summary>
        /// Repeated and not packed: each element travels as its own field-3 entry.
        /// </summary>
        [ProtoMember(3, Name = @"cost_item_pos", DataFormat = DataFormat.Default)]
        public List<ItemPos> cost_item_pos = new List<ItemPos>();
        [ProtoMember(4, Name = @"buy_item_list", DataFormat = DataFormat.Default)]
        public List<QuickBuyItem> buy_item_list = new List<QuickBuyItem>();
      
        public override void Read(ProtoReader reader)
        {
            // Clearing extend first stops a reused instance from keeping unknown fields from an
            // earlier decode. The integer fields are not reset, so a field absent from the input
            // keeps its previous value, which is 0 on a fresh instance.
            extend = null;
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
            // which ends the loop.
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
                        // The field number is kept so the do-while continues only while the next
                        // header is again 3. TryReadFieldHeader consumes a header only when it
                        // matches, so a different field is left for the outer loop.
                        int _cost_item_posFieldNumber = reader.FieldNumber;
                        // The list is emptied when its first element arrives, so after this run it
                        // holds just the elements decoded here.
                        cost_item_pos.Clear();
                        do
                        {
                            // StartSubItem limits reading to this element's length prefix, so
                            // ItemPos.Read stops at the element's end. EndSubItem must follow with
                            // the same token to return to the outer message.
                            var subItemCost_item_pos = ProtoReader.StartSubItem(reader);
                            ItemPos cost_item_posTemp = new ItemPos();
                            cost_item_posTemp.Read(reader);
                            cost_item_pos.Add(cost_item_posTemp);
                            ProtoReader.EndSubItem(subItemCost_item_pos, reader);
                        }
                        while (reader.TryReadFieldHeader(_cost_item_posFieldNumber));
                        break;
                    case 4:
                        int _buy_item_listFieldNumber = reader.FieldNumber;
                        buy_item_list.Clear();
                        do
                        {
                            var subItemBuy_item_list = ProtoReader.StartSubItem(reader);
                            QuickBuyItem buy_item_listTemp = new QuickBuyItem();
                            buy_item_listTemp.Read(reader);
                            buy_item_list.Add(buy_item_listTemp);
                            ProtoReader.EndSubItem(subItemBuy_item_list, reader);
                        }
                        while (reader.TryReadFieldHeader(_buy_item_listFieldNumber));
                        break;
                    default:
                        // Unknown field numbers are stored in a Lua table created on the first
                        // one; later unknown fields go into the same table. The Lua environment is
                        // reached only on this path.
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
            // A zero value is omitted entirely. For example, hole_index 2 writes header byte 0x08
            // ((1 << 3) | 0) and then 0x02, and a receiver that sees no field 1 keeps its default
            // of 0.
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
            // A null or empty list writes nothing. A list of three ItemPos writes three separate
            // entries, each starting with header byte 0x1A ((3 << 3) | 2) followed by a length and
            // the element's bytes.
            if (cost_item_pos != null)
            {
                foreach (var item in cost_item_pos)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // Wrapping item.Write between StartSubItem and EndSubItem makes the element
                    // length-prefixed. Each StartSubItem needs its matching EndSubItem with the
                    // returned token.
                    var tokenCost_item_pos = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenCost_item_pos, writer);
                }
            }
            if (buy_item_list != null)
            {
                foreach (var item in buy_item_list)
                {
                    // Field 4 entries start with header byte 0x22 ((4 << 3) | 2) and are encoded
                    // the same way as the field-3 elements.
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    var tokenBuy_item_list = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenBuy_item_list, writer);
                }
            }
        }

	}//class end
}//namespace end
