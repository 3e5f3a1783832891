/*
 * Carries an unsigned player_id and a string name as protobuf fields 1 and 2. Any other field
 * number is passed to Lua and kept in extend.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgResponseTeamApplyLeader")]
	public class MsgResponseTeamApplyLeader : ProtoBuf.Net.Msg 
	{
	public MsgResponseTeamApplyLeader (){ MsgId = (uint)270860003;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string name = String.Empty;

		public override void Read (ProtoReader reader)
		{
			// Because extend is reset here, it is null after Read unless the message contained a
			// field number other than 1 or 2.
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					player_id = reader.ReadUInt32();
					break;
					case (int)2:
					name = reader.ReadString();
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
			if(player_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(player_id, writer);
			}
			// Only a non-empty name is written. Header byte 0x12 marks field 2 as
			// length-delimited, and WriteString then adds the length and the bytes.
			if(name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		}
	} 
}
