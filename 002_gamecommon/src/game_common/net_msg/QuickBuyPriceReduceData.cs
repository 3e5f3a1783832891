/*
 * Defines a protobuf message with item_id under field 1 and price under field 2. It appears as the
 * element type of MsgResponseQuickBuyPrice.reduce_list, where its Read and Write run inside a
 * length-prefixed sub-item. Unknown field numbers go to the Lua table in extend, and zero values
 * are not written.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"QuickBuyPriceReduceData")]
    public class QuickBuyPriceReduceData : Msg 
    {
        /// <summary>
        /// Sets its own MsgId even when used only as a nested element. The id is passed to
        /// LuaProtoUtility if extend is created.
        /// </summary>
        public QuickBuyPriceReduceData()
        {
            MsgId = 4179965933;
        }
        
        /// <summary>
        /// Null unless Read met a field number other than 1 or 2.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_id;
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"price", DataFormat = DataFormat.TwosComplement)]
        public int price;
      
        public override void Read(ProtoReader reader)
        {
            // When nested, this runs once per list element, and each element gets a fresh instance
            // and so a fresh extend.
            extend = null;
            int fieldNumber;
            // Inside a sub-item, ReadFieldHeader returns 0 at the element's length limit, so this
            // loop stops at the element's end.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        item_id = reader.ReadInt32();
                        break;
                    case 2:
                        price = reader.ReadInt32();
                        break;
                    default:
                        // Unknown fields inside an element go into that element's own extend
                        // table.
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
            // Zero is omitted. For example, item_id 10 writes 0x08 0x0A.
            if (item_id != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_id, writer);
            }
            // price 0 writes nothing. For example, price 150 writes 0x10 followed by 0x96 0x01.
            if (price != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(price, writer);
            }
        }

	}//class end
}//namespace end
