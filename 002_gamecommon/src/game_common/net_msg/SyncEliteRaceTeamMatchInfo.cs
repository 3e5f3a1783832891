/*
 * Decodes and encodes a record of two sides, red and blue, each with a team number, a guild name,
 * a leader id and a win count, plus a ninth integer, win_team_leader_id. Read maps tags 1 to 9
 * onto the fields in any order and sends other tags into a Lua table in extend. Write emits the
 * fields in tag order, skipping zeros and empty strings. The sides interleave by field kind rather
 * than by side: tags 1 to 4 hold the numbers and names, 5 and 6 the leader ids, and 7 and 8 the
 * win counts.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="SyncEliteRaceTeamMatchInfo")]
	public class SyncEliteRaceTeamMatchInfo : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		/// <summary>
		/// The red and blue fields are independent values, and nothing here checks that
		/// win_team_leader_id equals either leader id.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="red_team_num")]
		public int red_team_num;
		
		[global::System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.Default, Name="red_guild_name")]
		public string red_guild_name = "";
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(3, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="blue_team_num")]
		public int blue_team_num;
		
		[global::System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(4, IsRequired=false, DataFormat=ProtoBuf.DataFormat.Default, Name="blue_guild_name")]
		public string blue_guild_name = "";
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="red_team_leader_id")]
		public int red_team_leader_id;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="blue_team_leader_id")]
		public int blue_team_leader_id;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(7, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="red_win_num")]
		public int red_win_num;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(8, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="blue_win_num")]
		public int blue_win_num;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(9, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="win_team_leader_id")]
		public int win_team_leader_id;
		public SyncEliteRaceTeamMatchInfo()
		{
			this.MsgId = 498001950u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Only extend is cleared, so a reused instance keeps its previous field values for any
			// tag missing from the new input.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					this.red_team_num = reader.ReadInt32();
					break;
				case 2:
					// Guild names arrive as length-prefixed UTF-8 strings, and the other seven
					// known tags are varint integers read with ReadInt32.
					this.red_guild_name = reader.ReadString();
					break;
				case 3:
					this.blue_team_num = reader.ReadInt32();
					break;
				case 4:
					this.blue_guild_name = reader.ReadString();
					break;
				case 5:
					this.red_team_leader_id = reader.ReadInt32();
					break;
				case 6:
					this.blue_team_leader_id = reader.ReadInt32();
					break;
				case 7:
					this.red_win_num = reader.ReadInt32();
					break;
				case 8:
					this.blue_win_num = reader.ReadInt32();
					break;
				case 9:
					this.win_team_leader_id = reader.ReadInt32();
					break;
				default:
				{
					// The Lua table for unknown tags is created lazily, so it stays null when the
					// input holds only tags 1 to 9.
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
			// Zero-valued integers are omitted. With red_team_num 4 and every other field at its
			// default, Write produces just 08 04.
			if (this.red_team_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.red_team_num, writer);
			}
			// Example: red_guild_name "ab" writes 12 02 61 62, where 12 is field 2 with the
			// length-delimited wire type.
			if (this.red_guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.red_guild_name, writer);
			}
			if (this.blue_team_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.blue_team_num, writer);
			}
			if (this.blue_guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.blue_guild_name, writer);
			}
			if (this.red_team_leader_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.red_team_leader_id, writer);
			}
			if (this.blue_team_leader_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.blue_team_leader_id, writer);
			}
			if (this.red_win_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.red_win_num, writer);
			}
			if (this.blue_win_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.blue_win_num, writer);
			}
			// Tag 9 has header byte 48. A win_team_leader_id of 0 looks the same on the wire as an
			// absent field.
			if (this.win_team_leader_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.win_team_leader_id, writer);
			}
		}
	}
}
