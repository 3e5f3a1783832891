/*
 * Carries an unsigned player_id and an unsigned is_agree as protobuf varint fields 1 and 2. Read
 * assigns them from incoming headers and sends other numbers to the Lua table extend. Write skips
 * any field equal to 0.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgResponseTeamApplyLeaderReply")]
	public class MsgResponseTeamApplyLeaderReply : ProtoBuf.Net.Msg 
	{
	public MsgResponseTeamApplyLeaderReply (){ MsgId = (uint)1076021522;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint player_id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"is_agree", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint is_agree = default(uint);

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					player_id = reader.ReadUInt32();
					break;
					case (int)2:
					is_agree = reader.ReadUInt32();
					break;
					default:
					{	
						LuaEnv l_env = LuaManager.Instance.LuaEnv;
						// The Lua table is created once per Read, on the first unknown field,
						// passing this message's MsgId.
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
			// Because 0 is never written, a receiver sees is_agree 0 whether the sender set 0 or
			// left it untouched. A value of 1 writes bytes 0x10 0x01.
			if(is_agree != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(is_agree, writer);
			}
		}
	} 
}
