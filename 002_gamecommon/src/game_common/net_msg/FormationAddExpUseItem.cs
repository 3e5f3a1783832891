/*
 * Holds one entry of item_id, num and index and converts it to and from protobuf wire form through
 * its own Read and Write, whose tag numbers 1 to 3 must stay equal to those in the ProtoMember
 * attributes. Read decodes until the reader reports no further header and sends any other tag into
 * a Lua table in extend, built on first need. Write emits only non-zero fields.
 * MsgRequestUpgradeFormationExp.use_list holds entries of this type, and there this Read runs
 * inside a sub-item of the outer reader.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using Type = ProtoBuf.DataFormat;


namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = @"FormationAddExpUseItem")]
    public class FormationAddExpUseItem:Msg
    {
        
        public FormationAddExpUseItem()
		{
			// Must equal the number passed for this type in FormationMsg_register; it is also
			// handed to the Lua helpers when unknown tags arrive.
			MsgId = 2690602382;
		}
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = Type.TwosComplement)]
        public int item_id = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = Type.TwosComplement)]
        public int num = default(int);
        
        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name=@"index", DataFormat = Type.TwosComplement)]
        public int index = default(int);
        

        public LuaTable extend = null;

        

        public override void Read(ProtoReader reader)
        {
            // Cleared first so a reused instance does not keep unknown tags from an earlier
            // message; the three known fields are not reset and keep old values when absent from
            // the input.
            extend = null;
			int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                
                switch (fieldId)
                {
                    case 1:item_id = reader.ReadInt32(); break;
                    case 2:num = reader.ReadInt32(); break;
                    case 3:index = reader.ReadInt32(); break;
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
            
            if(item_id != default(int))
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(item_id, writer);
            }
            if(num != default(int))
            {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(num, writer);
            }
            if(index != default(int))
            {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(index, writer);
            }
        }

    }
}
