/*
 * Carries one signed target_id as protobuf field 1, read with ReadInt32 and written as a varint
 * only when nonzero. Unknown field numbers are stored in the Lua table extend, which is created on
 * the first one met.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgTeamResponseStopMatch")]
	public class MsgTeamResponseStopMatch : ProtoBuf.Net.Msg 
	{
	public MsgTeamResponseStopMatch (){ MsgId = (uint)1560816008;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"target_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(int))]
		public int target_id = default(int);

		public override void Read (ProtoReader reader)
		{
			// extend is cleared so it reflects only the fields of this Read.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					target_id = reader.ReadInt32();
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
			// Skipping zero keeps the encoding empty for a default instance. A target_id of 5
			// writes bytes 0x08 0x05.
			if(target_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(target_id, writer);
			}
		}
	} 
}
