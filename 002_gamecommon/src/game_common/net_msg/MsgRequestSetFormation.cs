/*
 * Carries a single formation_id as protobuf tag 1 with its own Read and Write. Read clears extend,
 * assigns tag 1 when present and passes any other tag to LuaProtoUtility, which fills a Lua table
 * in extend built on first need.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestSetFormation")]
    public class MsgRequestSetFormation:Msg
    {
        
        public MsgRequestSetFormation()
		{
			MsgId = 636838424;
		}
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = Type.TwosComplement)]
        public int formation_id = default(int);
        

        public LuaTable extend = null;

        

        public override void Read(ProtoReader reader)
        {
            extend = null;
			int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                
                switch (fieldId)
                {
                    case 1:formation_id = reader.ReadInt32(); break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldId);
						break;
                }
            }
            
        }

        

        public override void Write(ProtoWriter writer)
        {
            
            // A formation_id of 0 is not written, so the encoded message is empty and a decoder
            // keeps whatever formation_id it held.
            if(formation_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(formation_id, writer);
            }
        }

    }
}
