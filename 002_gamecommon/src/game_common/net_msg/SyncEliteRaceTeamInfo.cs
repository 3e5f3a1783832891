/*
 * Decodes and encodes one team record with two strings and five integers; this is the record the
 * list messages nest as sub-messages. Read assigns each tag as it arrives and sends unknown tags
 * into a Lua table in extend. Write emits the strings as length-prefixed UTF-8 and the integers as
 * varints, leaving out empty strings and zeros. When the record is nested, the caller's sub-item
 * token ends this Read at the record's length boundary.
 */
using System;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="SyncEliteRaceTeamInfo")]
	public class SyncEliteRaceTeamInfo : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		/// <summary>
		/// Starting at empty instead of null matches DefaultValue and lets Write skip the field
		/// when nothing was set.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(1, IsRequired=false, DataFormat=ProtoBuf.DataFormat.Default, Name="team_leader_name")]
		public string team_leader_name = "";
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(2, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="team_num")]
		public int team_num;
		
		[global::System.ComponentModel.DefaultValue(""), ProtoBuf.ProtoMember(3, IsRequired=false, DataFormat=ProtoBuf.DataFormat.Default, Name="guild_name")]
		public string guild_name = "";
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(4, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="score")]
		public int score;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(5, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="win_count")]
		public int win_count;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(6, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="lose_count")]
		public int lose_count;
		
		[global::System.ComponentModel.DefaultValue(0), ProtoBuf.ProtoMember(7, IsRequired=false, DataFormat=ProtoBuf.DataFormat.TwosComplement, Name="uid")]
		public int uid;
		public SyncEliteRaceTeamInfo()
		{
			this.MsgId = 3938085666u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resetting extend discards extra fields of an earlier decode. The named fields are
			// overwritten only by tags present in the input.
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				switch (num)
				{
				case 1:
					// ReadString decodes the length-prefixed UTF-8 bytes, and a repeated tag 1
					// leaves the last name read.
					this.team_leader_name = reader.ReadString();
					break;
				case 2:
					this.team_num = reader.ReadInt32();
					break;
				case 3:
					this.guild_name = reader.ReadString();
					break;
				case 4:
					this.score = reader.ReadInt32();
					break;
				case 5:
					this.win_count = reader.ReadInt32();
					break;
				case 6:
					this.lose_count = reader.ReadInt32();
					break;
				case 7:
					this.uid = reader.ReadInt32();
					break;
				default:
				{
					// An unknown tag creates the Lua table once per Read and passes the field to
					// the Lua helper together with this type's MsgId.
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
			// The check compares against the empty string, so an empty name writes nothing.
			// Example: team_leader_name "abc" writes 0A 03 61 62 63.
			if (this.team_leader_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.team_leader_name, writer);
			}
			// Each integer field follows the same rule: zero is omitted, and anything else is a
			// varint after its header. For example, team_num 5 gives 10 05 and score 200 gives 20
			// C8 01.
			if (this.team_num != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.team_num, writer);
			}
			if (this.guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.guild_name, writer);
			}
			if (this.score != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
			}
			if (this.win_count != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.win_count, writer);
			}
			if (this.lose_count != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.lose_count, writer);
			}
			// uid goes last as tag 7 with header 38. Write follows tag order even though Read
			// accepts any order.
			if (this.uid != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.uid, writer);
			}
		}
	}
}
