/*
 * Defines a protobuf message with one unsigned player_id under field 1. Read decodes it and places
 * other field numbers in the Lua table in extend, and Write sends it only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgResponseRefreshQuickBuy")]
    public class MsgResponseRefreshQuickBuy : Msg 
    {
        public MsgResponseRefreshQuickBuy()
        {
            MsgId = 1953474025;
        }
        
        /// <summary>
        /// Null unless an unknown field number was decoded.
        /// </summary>
        public LuaTable extend;
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        public uint player_id;
      
        public override void Read(ProtoReader reader)
        {
            // Reset at the start so each Read reflects only the current input.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Decoded as unsigned, so values above the int range, such as 3000000000,
                        // are kept intact.
                        player_id = reader.ReadUInt32();
                        break;
                    default:
                        // Field numbers other than 1 go through LuaProtoUtility into extend.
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
            // A player_id of 0 is left out. For example, 300 is written as 0x08 followed by the
            // two-byte varint 0xAC 0x02.
            if (player_id != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
        
	}//class end
}//namespace end
