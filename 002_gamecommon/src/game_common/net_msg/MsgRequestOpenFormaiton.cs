/*
 * Carries formation_id and item_id as protobuf tags 1 and 2, decoded by Read and encoded by Write,
 * whose tag numbers must stay equal to those in the ProtoMember attributes. Read loops until the
 * reader returns a header of zero and hands any other tag to LuaProtoUtility, which stores it in
 * the Lua table held by extend. Write skips zero-valued fields, so on the wire a zero looks the
 * same as an absent field.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"MsgRequestOpenFormaiton")]
    public class MsgRequestOpenFormaiton:Msg
    {
        
        public MsgRequestOpenFormaiton()
		{
			MsgId = 1818577528;
		}
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = Type.TwosComplement)]
        public int formation_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = Type.TwosComplement)]
        public int item_id = default(int);
        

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
                    case 2:item_id = reader.ReadInt32(); break;
                    default:
                        // The Lua environment is looked up only when an unknown tag appears, so a
                        // message with just tags 1 and 2 never touches it; the table is built once
                        // per Read and shared by all unknown tags.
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
            if(item_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item_id, writer);
            }
        }

    }
}
