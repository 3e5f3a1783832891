/*
 * Defines a protobuf message with one unsigned integer, equip_grid, under field 1. Read decodes it
 * and stores other field numbers in the Lua table in extend; Write emits it only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgRequestStrengthEquipHole")]
    public class MsgRequestStrengthEquipHole : Msg 
    {
        public MsgRequestStrengthEquipHole()
        {
            MsgId = 3213123922;
        }
        
        /// <summary>
        /// Null unless Read met a field number other than 1.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"equip_grid", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint equip_grid;
      
        public override void Read(ProtoReader reader)
        {
            // Reset before decoding so earlier unknown fields are dropped. equip_grid keeps its
            // prior value if field 1 is absent.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Read as unsigned, so a value such as 3000000000, beyond the int range,
                        // still decodes unchanged.
                        equip_grid = reader.ReadUInt32();
                        break;
                    default:
                        // Every field number other than 1 goes into the extend table, which is
                        // created on first use.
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
            // Zero is skipped. For example, equip_grid 5 writes 0x08 followed by 0x05.
            if (equip_grid != default(uint))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(equip_grid, writer);
            }
        }

	}//class end
}//namespace end
