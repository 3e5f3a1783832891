/*
 * Defines a protobuf message holding one integer, result, under field 1. Read fills it and routes
 * unknown field numbers into the Lua table in extend, and Write outputs it only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgResponseRefreshReplace")]
    public class MsgResponseRefreshReplace : Msg 
    {
        public MsgResponseRefreshReplace()
        {
            MsgId = 1242529326;
        }
        
        /// <summary>
        /// Null after Read when the input held only field 1.
        /// </summary>
        public LuaTable extend;
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
      
        public override void Read(ProtoReader reader)
        {
            // Cleared so unknown fields from an earlier decode are not mixed into this one.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // An absent field 1 leaves result unchanged from before the call.
                        result = reader.ReadInt32();
                        break;
                    default:
                        // The extend table is built on the first unrecognised field and reused for
                        // the rest of this Read.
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
            // A zero result is not sent, so the receiver sees the field as absent. For example,
            // result 1 produces 0x08 0x01.
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
        
	}//class end
}//namespace end
