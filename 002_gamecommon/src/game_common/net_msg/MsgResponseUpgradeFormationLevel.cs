/*
 * Carries formation_id and is_upgrade as protobuf tags 1 and 2 with its own Read and Write, whose
 * numbers must match the ProtoMember attributes. Read loops until a zero header and hands unknown
 * tags to LuaProtoUtility, which stores them in the Lua table held by extend. Write emits only
 * non-zero fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgResponseUpgradeFormationLevel")]
    public class MsgResponseUpgradeFormationLevel:Msg
    {
        
        public MsgResponseUpgradeFormationLevel()
		{
			MsgId = 2170411073;
		}
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = Type.TwosComplement)]
        public int formation_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"is_upgrade", DataFormat = Type.TwosComplement)]
        public int is_upgrade = default(int);
        

        public LuaTable extend = null;

        

        public override void Read(ProtoReader reader)
        {
            // Reset so unknown tags from an earlier decode of this instance do not remain;
            // formation_id and is_upgrade keep their old values if their tags are absent.
            extend = null;
			int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                
                switch (fieldId)
                {
                    case 1:formation_id = reader.ReadInt32(); break;
                    case 2:is_upgrade = reader.ReadInt32(); break;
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
            
            if(formation_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(formation_id, writer);
            }
            // An is_upgrade of 0 is left out, so a decoder of this output sees no tag 2 and keeps
            // whatever is_upgrade it already held.
            if(is_upgrade != default(int))
            {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(is_upgrade, writer);
            }
        }

    }
}
