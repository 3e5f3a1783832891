/*
 * Decodes and encodes a message of three integers, team_num, player_id and result, at tags 1 to 3,
 * storing any other tag in a Lua table in extend. Read takes fields in whatever order they arrive,
 * while Write emits them in tag order and skips zeros.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgResponseSetEliteRaceTeamLeader")]
	public class MsgResponseSetEliteRaceTeamLeader : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="team_num")]
		public int team_num;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="player_id")]
		public int player_id;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="result")]
		public int result;
		public MsgResponseSetEliteRaceTeamLeader()
		{
			this.MsgId = 98350069u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Only extend is reset here. team_num, player_id and result keep their earlier values
			// for any tag the input lacks, so decode into a fresh instance when absent fields must
			// read as zero.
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
					this.player_id = reader.ReadInt32();
					break;
				case 3:
					this.result = reader.ReadInt32();
					break;
				default:
				{
					// The first unknown tag builds the Lua table, and each further unknown field
					// is passed to the same table.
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
			if (this.player_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
			}
			// Example: result 0 with team_num 2 encodes as 08 02 alone, and a negative result is
			// written as a ten-byte varint.
			if (this.result != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
