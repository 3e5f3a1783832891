/*
 * Defines a protobuf message with an unsigned player_id under field 1 and a repeated list of
 * QuickBuyPriceReduceData under field 2. Read decodes both and sends other field numbers to the
 * Lua table in extend. Write emits player_id when non-zero and each list element as its own
 * length-prefixed entry, using the element's own Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgResponseQuickBuyPrice")]
    public class MsgResponseQuickBuyPrice : Msg 
    {
        public MsgResponseQuickBuyPrice()
        {
            MsgId = 3244751534;
        }
        
        /// <summary>
        /// Null unless Read meets a field number other than 1 or 2.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id;
        /// <summary>
        /// Each element is a QuickBuyPriceReduceData encoded as a separate field-2 entry.
        /// </summary>
        [ProtoMember(2, Name = @"reduce_list", DataFormat = DataFormat.Default)]
        public List<QuickBuyPriceReduceData> reduce_list = new List<QuickBuyPriceReduceData>();
      
        public override void Read(ProtoReader reader)
        {
            // Only extend is reset. player_id keeps its old value when field 1 is missing.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        player_id = reader.ReadUInt32();
                        break;
                    case 2:
                        // The run of field-2 entries is read by the do-while loop. The list is
                        // cleared on the first entry so only the newly decoded elements remain.
                        int _reduce_listFieldNumber = reader.FieldNumber;
                        reduce_list.Clear();
                        do
                        {
                            // The sub-item bounds make QuickBuyPriceReduceData.Read end at this
                            // element's length rather than at the end of the whole message.
                            var subItemReduce_list = ProtoReader.StartSubItem(reader);
                            QuickBuyPriceReduceData reduce_listTemp = new QuickBuyPriceReduceData();
                            reduce_listTemp.Read(reader);
                            reduce_list.Add(reduce_listTemp);
                            ProtoReader.EndSubItem(subItemReduce_list, reader);
                        }
                        while (reader.TryReadFieldHeader(_reduce_listFieldNumber));
                        break;
                    default:
                        // Unrecognised field numbers are stored into extend, which is created on
                        // the first one.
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
            // Zero is omitted. A player_id such as 7 writes 0x08 0x07.
            if (player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
            // A null or empty list writes nothing. Each element starts with header 0x12 ((2 << 3)
            // | 2).
            if (reduce_list != null)
            {
                foreach (var item in reduce_list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var tokenReduce_list = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenReduce_list, writer);
                }
            }
        }

	}//class end
}//namespace end
