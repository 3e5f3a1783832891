/*
 * Defines a protobuf message with an optional nested ItemPos under field 1 and an integer type
 * under field 2. Read fills these from field headers until the end of input and sends other field
 * numbers to the Lua table in extend. Write omits a null item and a zero type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestRefreshReplace")]
    public class MsgRequestRefreshReplace : Msg 
    {
        public MsgRequestRefreshReplace()
        {
            MsgId = 2605207840;
        }

        /// <summary>
        /// Filled only from unknown field numbers during Read. It is null otherwise.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"src_item_pos", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public ItemPos src_item_pos;
        [ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type;
      
        public override void Read(ProtoReader reader)
        {
            // Reset so unknown fields from an earlier decode on this instance do not survive.
            // src_item_pos and type are not reset.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Reuses an existing src_item_pos object and only allocates one when the
                        // field is null. The sub-item bounds stop ItemPos.Read at the element's
                        // end.
                        var subItem = ProtoReader.StartSubItem(reader);
                        if (src_item_pos == null)
                            src_item_pos = new ItemPos();
                        src_item_pos.Read(reader);
                        ProtoReader.EndSubItem(subItem, reader);
                        break;
                    case 2:
                        type = reader.ReadInt32();
                        break;
                    default:
                        // Unrecognised field numbers are stored through LuaProtoUtility into
                        // extend, which is created on the first one.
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
            // Field 1 is written only when an ItemPos is present, as a length-prefixed
            // sub-message.
            if (src_item_pos != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(src_item_pos, writer);
                src_item_pos.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // A zero type is not written. For example, type 1 produces bytes 0x10 ((2 << 3) | 0)
            // and 0x01.
            if (type != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(type, writer);
            }
        }

	}//class end
}//namespace end
