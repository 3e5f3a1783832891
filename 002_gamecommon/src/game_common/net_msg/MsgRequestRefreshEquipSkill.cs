/*
 * Defines a protobuf message with one optional nested ItemPos under field 1 and a repeated ItemPos
 * list under field 2, encoded by hand-written Read and Write. Read loops over field headers. It
 * decodes field 1 into the existing src_item_pos when there is one, rebuilds the list from
 * consecutive field-2 entries, and stores other field numbers in the Lua table in extend. Write
 * emits field 1 only when src_item_pos is set, and one length-prefixed entry per list element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestRefreshEquipSkill")]
    public class MsgRequestRefreshEquipSkill : Msg 
    {
        public MsgRequestRefreshEquipSkill()
        {
            MsgId = 1897100557;
        }

        /// <summary>
        /// Holds fields Read did not recognise. It is null when there were none.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// A null src_item_pos means Write leaves field 1 out of the output.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [ProtoMember(1, IsRequired = false, Name = @"src_item_pos", DataFormat = DataFormat.Default)]
        public ItemPos src_item_pos;
        [ProtoMember(2, Name = @"cost_item_list", DataFormat = DataFormat.Default)]
        public List<ItemPos> cost_item_list = new List<ItemPos>();
      
        public override void Read(ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // If src_item_pos already holds an object, Read decodes into that same
                        // object rather than a new one. A new ItemPos is made only when the field
                        // is null.
                        var subItem = ProtoReader.StartSubItem(reader);
                        if (src_item_pos == null)
                            src_item_pos = new ItemPos();
                        src_item_pos.Read(reader);
                        ProtoReader.EndSubItem(subItem, reader);
                        break;
                    case 2:
                        // The loop repeats only while the next header is again field 2. The list
                        // is cleared on the first element so it holds only what this Read decoded.
                        int _cost_item_lsFieldNumber = reader.FieldNumber;
                        cost_item_list.Clear();
                        do
                        {
                            var subItem_cost_item_list = ProtoReader.StartSubItem(reader);
                            ItemPos cost_item_listTemp = new ItemPos();
                            cost_item_listTemp.Read(reader);
                            cost_item_list.Add(cost_item_listTemp);
                            ProtoReader.EndSubItem(subItem_cost_item_list, reader);
                        }
                        while (reader.TryReadFieldHeader(_cost_item_lsFieldNumber));
                        break;
                    default:
                        // Any field number other than 1 or 2 lands in the extend table, which is
                        // created on the first such field.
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
            // When set, field 1 is written as header byte 0x0A ((1 << 3) | 2), then the length and
            // bytes produced by src_item_pos.Write.
            if(src_item_pos != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(src_item_pos, writer);
                src_item_pos.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Each element gets its own header byte 0x12 ((2 << 3) | 2). An empty or null list
            // adds nothing.
            if (cost_item_list != null)
            {
                foreach (var item in cost_item_list)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    var tokenCost_item_list = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(tokenCost_item_list, writer);
                }
            }
        }
	}//class end
}//namespace end
