/*
 * Defines GameEliteRaceTeamMatchInfo, which holds red and blue values for team count, guild name,
 * team leader id and win count, and MsgBroadcastEliteRaceTeamMatch, which carries a list of those
 * records plus match_count. The outer Read reads each record inside a sub-item by calling the
 * record's own Read, and the outer Write wraps each record's Write in a sub-item. Both classes
 * skip default values on write and route unknown field numbers into their extend Lua table.
 */
namespace game_common.net_msg{
using scg = global::System.Collections.Generic;
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameEliteRaceTeamMatchInfo")]
public class GameEliteRaceTeamMatchInfo : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"red_team_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int red_team_num;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"red_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string red_guild_name = "";
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"blue_team_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int blue_team_num;
	
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blue_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string blue_guild_name = "";
	
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"red_team_leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int red_team_leader_id;
	
	[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"blue_team_leader_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int blue_team_leader_id;
	
	[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"red_win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int red_win_num;
	
	[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"blue_win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int blue_win_num;
	
	public GameEliteRaceTeamMatchInfo() {
		this.MsgId = 1554008627u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		// Only extend is reset here; known fields absent from the stream keep their earlier
		// values, which matters if one instance is read twice.
		this.extend = null;
		int fieldId;
		// Inside a sub-item, ReadFieldHeader returns 0 at the end of the record's bytes, ending
		// this loop so the outer Read can resume.
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.red_team_num = _pReader.ReadInt32();
					break;
				}
				case 2:
				{
					// ReadString replaces the "" default; an empty guild name is never written, so
					// on the wire it only shows up as an absent field.
					this.red_guild_name = _pReader.ReadString();
					break;
				}
				case 3:
				{
					this.blue_team_num = _pReader.ReadInt32();
					break;
				}
				case 4:
				{
					this.blue_guild_name = _pReader.ReadString();
					break;
				}
				case 5:
				{
					this.red_team_leader_id = _pReader.ReadInt32();
					break;
				}
				case 6:
				{
					this.blue_team_leader_id = _pReader.ReadInt32();
					break;
				}
				case 7:
				{
					this.red_win_num = _pReader.ReadInt32();
					break;
				}
				case 8:
				{
					this.blue_win_num = _pReader.ReadInt32();
					break;
				}
				default:
					// The Lua environment is fetched only when an unknown field appears; the table
					// is created on the first such field and filled by later ones in the same
					// Read.
					XLua.LuaEnv luaenv1 = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv1.L, luaenv1.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv1.L, _pReader, luaenv1.translator, this.extend, this.MsgId, fieldId);
					break;
			}
		}
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
		// Fields are written in ascending order 1 to 8, and each int or string equal to 0 or "" is
		// left out; a record with blue_win_num 2 and all else default writes only field 8.
		if (this.red_team_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.red_team_num, _pWriter);
		}
		if (this.red_guild_name != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteString(this.red_guild_name, _pWriter);
		}
		if (this.blue_team_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.blue_team_num, _pWriter);
		}
		if (this.blue_guild_name != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteString(this.blue_guild_name, _pWriter);
		}
		if (this.red_team_leader_id != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.red_team_leader_id, _pWriter);
		}
		if (this.blue_team_leader_id != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.blue_team_leader_id, _pWriter);
		}
		if (this.red_win_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.red_win_num, _pWriter);
		}
		if (this.blue_win_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.blue_win_num, _pWriter);
		}
	}
	
}
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastEliteRaceTeamMatch")]
public class MsgBroadcastEliteRaceTeamMatch : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public System.Collections.Generic.List<GameEliteRaceTeamMatchInfo> list = new System.Collections.Generic.List<GameEliteRaceTeamMatchInfo>();
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"match_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int match_count;
	
	public MsgBroadcastEliteRaceTeamMatch() {
		this.MsgId = 1274249638u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					// Saves the field number just read so TryReadFieldHeader below matches only
					// further entries of this same field.
					int index1 = _pReader.FieldNumber;
					// Cleared at the start of each run of consecutive field-1 entries, so Read
					// replaces rather than appends to the list; a second, separate run of field 1
					// would replace the first.
					this.list.Clear();
					do {
						// StartSubItem limits the reader to this record's length so value1.Read
						// stops at its end; EndSubItem after the Add moves the reader back to the
						// outer message.
						global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(_pReader);
						GameEliteRaceTeamMatchInfo value1 = new GameEliteRaceTeamMatchInfo();
						value1.Read(_pReader);
						this.list.Add(value1);
						global::ProtoBuf.ProtoReader.EndSubItem(token1, _pReader);
					} while (_pReader.TryReadFieldHeader(index1));
					break;
				}
				case 2:
				{
					// match_count is read as sent and is not tied to list.Count in this code; a
					// count of 0 is never sent.
					this.match_count = _pReader.ReadInt32();
					break;
				}
				default:
					XLua.LuaEnv luaenv1 = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaenv1.L, luaenv1.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaenv1.L, _pReader, luaenv1.translator, this.extend, this.MsgId, fieldId);
					break;
			}
		}
	}
	
	public override void Write(global::ProtoBuf.ProtoWriter _pWriter){
		// Every record gets its own field-1 header with WireType.String and a balanced
		// StartSubItem/EndSubItem pair, so the entries stay contiguous ahead of match_count.
		if (this.list != null) {
			foreach (GameEliteRaceTeamMatchInfo i1 in this.list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, _pWriter);
				global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(i1, _pWriter);
				i1.Write(_pWriter);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, _pWriter);
			}
		}
		if (this.match_count != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.match_count, _pWriter);
		}
	}
	
}
}
