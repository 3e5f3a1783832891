/*
 * Defines a protobuf message with two integers, hole_index under field 1 and equip_grid under
 * field 2. Read fills them from the input and sends other field numbers to the Lua table in
 * extend; Write emits each only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestTakeDownStone")]
    public class MsgRequestTakeDownStone : Msg 
    {
        public MsgRequestTakeDownStone()
        {
            MsgId = 535992080;
        }
        
        /// <summary>
        /// Null unless Read decoded a field number other than 1 or 2. Write does not output it.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int hole_index;
        /// <summary>
        /// The order of the two attributes does not matter. Field number 2 must still match case 2
        /// in Read and the header in Write.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"equip_grid", DataFormat = DataFormat.TwosComplement)]
        public int equip_grid;
      
        public override void Read(ProtoReader reader)
        {
            // Only extend is reset here. hole_index and equip_grid keep earlier values when their
            // fields are absent.
            extend = null;
            int fieldNumber;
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
                    default:
                        // Unknown field numbers are collected into extend, which is built the
                        // first time one appears.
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
            // Zero is omitted, but any other value is written. A negative value such as -1 is
            // non-zero and, under protobuf's int32 varint rule, takes ten bytes.
            if (hole_index != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(hole_index, writer);
            }
            // equip_grid 4 writes header 0x10 ((2 << 3) | 0) and then 0x04.
            if (equip_grid != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip_grid, writer);
            }
        }
        
	}//class end
}//namespace end
