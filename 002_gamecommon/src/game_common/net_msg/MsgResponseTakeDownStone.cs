/*
 * Defines a protobuf message holding one integer, result, under field 1. Read decodes it and
 * stores other field numbers in the Lua table in extend, and Write emits it only when it is
 * non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgResponseTakeDownStone")]
    public class MsgResponseTakeDownStone : Msg 
    {
        public MsgResponseTakeDownStone()
        {
            MsgId = 3820644532;
        }
        
        /// <summary>
        /// Set only when Read meets a field number other than 1.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
      
        public override void Read(ProtoReader reader)
        {
            // Reset so this decode's unknown fields start from an empty state.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Read as a signed int32, so negative values come back unchanged.
                        result = reader.ReadInt32();
                        break;
                    default:
                        // Every unrecognised field number is handed to LuaProtoUtility with this
                        // message's MsgId.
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
            // Zero is skipped. A negative result such as -1 is non-zero, so it is written and
            // takes ten varint bytes.
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
        
	}//class end
}//namespace end
