/*
 * Carries three unsigned varints, op_type, map_id and playerid, as protobuf fields 1 to 3. Read
 * loops over headers until ReadFieldHeader returns 0, assigning known fields and collecting any
 * other field numbers in the Lua table extend. Write emits each value only when it is nonzero.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgResponseTeammateMapId")]
	public class MsgResponseTeammateMapId : ProtoBuf.Net.Msg 
	{
	public MsgResponseTeammateMapId (){ MsgId = (uint)1939632095;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"op_type", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint op_type = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"map_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint map_id = default(uint);
		[ProtoMember(3, IsRequired = false, Name=@"playerid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint playerid = default(uint);

		public override void Read (ProtoReader reader)
		{
			// extend starts null on each Read and stays null when every incoming field is 1, 2 or
			// 3.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					op_type = reader.ReadUInt32();
					break;
					case (int)2:
					map_id = reader.ReadUInt32();
					break;
					case (int)3:
					playerid = reader.ReadUInt32();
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
			if(op_type != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(op_type, writer);
			}
			// With op_type 0, map_id 12 and playerid 0, Write produces only header 0x10 and value
			// 0x0C. A reader then leaves op_type and playerid at 0.
			if(map_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(map_id, writer);
			}
			if(playerid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(playerid, writer);
			}
		}
	} 
}
