/*
 * Decodes and encodes a message pairing a signed team_num at tag 1 with an unsigned player_id at
 * tag 2. Read dispatches on each field header and routes unknown tags into a Lua table in extend.
 * Write emits each field only when it is nonzero.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgRequestSetEliteRaceTeamLeader")]
	public class MsgRequestSetEliteRaceTeamLeader : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="team_num")]
		public int team_num;
		
		[global::System.ComponentModel.DefaultValue(0L), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="player_id")]
		public uint player_id;
		public MsgRequestSetEliteRaceTeamLeader()
		{
			this.MsgId = 2406188175u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.team_num = reader.ReadInt32();
					break;
				case 2:
					// player_id is read as an unsigned 32-bit varint, so values above int.MaxValue
					// arrive intact instead of turning negative.
					this.player_id = reader.ReadUInt32();
					break;
				default:
				{
					// The Lua table is created on the first unknown tag only and is reused for
					// later unknown tags in the same Read.
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
					    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
					break;
				}
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.team_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.team_num, writer);
			}
			// Example: player_id 300 writes header 10 (field 2, varint) and then AC 02, with the
			// low seven bits first and the high bit marking continuation.
			if (this.player_id != 0u)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
			}
		}
	}
}
