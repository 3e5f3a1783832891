/*
 * Carries an unsigned invite_player_id, a string invite_player_name and an unsigned invite_teamid
 * as protobuf fields 1 to 3. Read fills them in whatever order the headers arrive and hands other
 * field numbers to the Lua table extend. Write emits each field only when it differs from its
 * default.
 */
using System;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;
using XLua;			  
namespace game_common.net_msg{
	[Serializable, ProtoContract(Name = @"MsgResponseMergeTeamNotice")]
	public class MsgResponseMergeTeamNotice : ProtoBuf.Net.Msg 
	{
	public MsgResponseMergeTeamNotice (){ MsgId = (uint)3792703086;}
		public LuaTable extend = default(LuaTable);
		[ProtoMember(1, IsRequired = false, Name=@"invite_player_id", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint invite_player_id = default(uint);
		[ProtoMember(2, IsRequired = false, Name=@"invite_player_name", DataFormat = DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string invite_player_name = String.Empty;
		[ProtoMember(3, IsRequired = false, Name=@"invite_teamid", DataFormat = DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(uint))]
		public uint invite_teamid = default(uint);

		public override void Read (ProtoReader reader)
		{
			extend = null;
			int number;
			while ((number = reader.ReadFieldHeader()) > 0)
			{
				switch (number) {
					case (int)1:
					invite_player_id = reader.ReadUInt32();
					break;
					case (int)2:
					// A later occurrence of the same field number overwrites the earlier value,
					// since each case simply assigns.
					invite_player_name = reader.ReadString();
					break;
					case (int)3:
					invite_teamid = reader.ReadUInt32();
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
			if(invite_player_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(invite_player_id, writer);
			}
			// An empty name is not written, so Read on the receiving side keeps String.Empty. A
			// name such as "ab" writes header 0x12, length 2, then its two UTF-8 bytes.
			if(invite_player_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(invite_player_name, writer);
			}
			if(invite_teamid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(invite_teamid, writer);
			}
		}
	} 
}
