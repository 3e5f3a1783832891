/*
 * Defines a protobuf message holding one integer, result, under field 1. Read decodes it and keeps
 * unknown field numbers in the Lua table in extend, and Write emits it only when non-zero.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg
{
    [Serializable]
    [ProtoContract(Name = @"MsgResponseRefreshEquipSkill")]
    public class MsgResponseRefreshEquipSkill : Msg 
    {
        public MsgResponseRefreshEquipSkill()
        {
            MsgId = 2166994056;
        }

        /// <summary>
        /// Filled only by Read for fields other than 1. Write ignores it.
        /// </summary>
        public LuaTable extend;
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result;
      
        public override void Read(ProtoReader reader)
        {
            // Resetting extend prevents unknown fields from carrying over between decodes of the
            // same instance.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // If field 1 is absent, result keeps its previous value, which is 0 on a
                        // new instance.
                        result = reader.ReadInt32();
                        break;
                    default:
                        // The Lua table is created on the first unknown field and receives every
                        // later one.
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
            // result 0 produces no bytes. For example, result 2 produces 0x08 0x02.
            if (result != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
        }
	}//class end
}//namespace end
