/*
 * Carries a single signed formation_id as protobuf field 1, read with ReadInt32 and written only
 * when nonzero. Other field numbers are read into a Lua table that is created in extend on the
 * first one met.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgFormationIdResponse")]
	public class MsgFormationIdResponse : ProtoBuf.Net.Msg 
	{
	public MsgFormationIdResponse (){ MsgId = (uint)1064912570;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"formation_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int formation_id = default(int);

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					formation_id = reader.ReadInt32();
					break;
					default:
					{	
						LuaEnv l_env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(l_env.L, l_env.translator ,MsgId);
						}
						LuaProtoUtility.ReadFieldItem(l_env.L,reader,l_env.translator,extend,MsgId,number);
						break;
					}
				}
            }
		}

		public override void Write (ProtoWriter writer)
		{
			// A zero formation_id writes nothing, and Read then leaves the field at its
			// initializer 0, so zero round-trips. A value of 3 writes header byte 0x08 then 0x03,
			// while a negative value is sign-extended to a ten-byte varint.
			if(formation_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(formation_id, writer);
			}
		}
	} 
}
