/*
 * Defines two linked messages: SyncEliteRaceLoadPlayerInfo holds one player's id, name, level,
 * model_id and career, and BroadcastEliteRaceLoadPlayerList holds a red and a blue list of those
 * entries plus a win count per side. The list message's Read opens a sub-item for each embedded
 * entry and calls that entry's own Read inside it, and its Write wraps each entry's Write in a
 * sub-item the same way. Both classes skip default values on write and hand unknown field numbers
 * to LuaProtoUtility, which keeps them in that instance's extend table.
 */
namespace game_common.net_msg{
using scg = global::System.Collections.Generic;
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncEliteRaceLoadPlayerInfo")]
public class SyncEliteRaceLoadPlayerInfo : global::ProtoBuf.Net.Msg {
	/// <summary>
	/// Stays null unless Read meets a field number its switch does not handle; then it holds those
	/// fields as a Lua table created for this MsgId.
	/// </summary>
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(uint))]
	public uint player_id;
	
	[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
	[global::System.ComponentModel.DefaultValue("")]
	public string name = "";
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int level;
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int model_id;
	
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int career;
	
	public SyncEliteRaceLoadPlayerInfo() {
		this.MsgId = 3176500425u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		// Reset before parsing so unknown fields from a previous Read on the same instance do not
		// linger; the typed fields are left as they are and only overwritten when present.
		this.extend = null;
		int fieldId;
		// When called inside a sub-item, ReadFieldHeader returns 0 at the sub-item's end, which
		// stops this loop without reading into the parent message.
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.player_id = _pReader.ReadUInt32();
					break;
				}
				case 5:
				{
					this.name = _pReader.ReadString();
					break;
				}
				case 2:
				{
					this.level = _pReader.ReadInt32();
					break;
				}
				case 3:
				{
					this.model_id = _pReader.ReadInt32();
					break;
				}
				case 4:
				{
					this.career = _pReader.ReadInt32();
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
		if (this.player_id != default(uint)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, _pWriter);
		}
		if (this.level != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.level, _pWriter);
		}
		if (this.model_id != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.model_id, _pWriter);
		}
		if (this.career != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.career, _pWriter);
		}
		// An empty name is not written, so the receiver keeps its "" default; field 5 is written
		// last so the output runs in field order 1 to 5 even though name is declared second.
		if (this.name != "") {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteString(this.name, _pWriter);
		}
	}
	
}
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BroadcastEliteRaceLoadPlayerList")]
public class BroadcastEliteRaceLoadPlayerList : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, Name=@"red_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public System.Collections.Generic.List<SyncEliteRaceLoadPlayerInfo> red_player_list = new System.Collections.Generic.List<SyncEliteRaceLoadPlayerInfo>();
	
	[global::ProtoBuf.ProtoMember(2, Name=@"blue_player_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public System.Collections.Generic.List<SyncEliteRaceLoadPlayerInfo> blue_player_list = new System.Collections.Generic.List<SyncEliteRaceLoadPlayerInfo>();
	
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"red_win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int red_win_num;
	
	[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"blue_win_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int blue_win_num;
	
	public BroadcastEliteRaceLoadPlayerList() {
		this.MsgId = 3853826657u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					int index1 = _pReader.FieldNumber;
					// The list is cleared on entering a run of field-1 entries, so a Read replaces
					// any earlier contents instead of appending; if field 1 appeared again after
					// some other field, that later run would replace the earlier one as well.
					this.red_player_list.Clear();
					do {
						// StartSubItem bounds the reader to this entry's length so value1.Read
						// stops at the entry's end; EndSubItem must follow to move the reader back
						// to the outer message.
						global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(_pReader);
						SyncEliteRaceLoadPlayerInfo value1 = new SyncEliteRaceLoadPlayerInfo();
						value1.Read(_pReader);
						this.red_player_list.Add(value1);
						global::ProtoBuf.ProtoReader.EndSubItem(token1, _pReader);
					} while (_pReader.TryReadFieldHeader(index1));
					break;
				}
				case 2:
				{
					int index1 = _pReader.FieldNumber;
					this.blue_player_list.Clear();
					do {
						global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(_pReader);
						SyncEliteRaceLoadPlayerInfo value1 = new SyncEliteRaceLoadPlayerInfo();
						value1.Read(_pReader);
						this.blue_player_list.Add(value1);
						global::ProtoBuf.ProtoReader.EndSubItem(token1, _pReader);
					} while (_pReader.TryReadFieldHeader(index1));
					break;
				}
				case 3:
				{
					this.red_win_num = _pReader.ReadInt32();
					break;
				}
				case 4:
				{
					this.blue_win_num = _pReader.ReadInt32();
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
		// Both lists are written in full before the win counts, one header and sub-item per entry,
		// so all entries of a list stay contiguous; an empty list writes nothing and reads back
		// empty on a fresh instance.
		if (this.red_player_list != null) {
			foreach (SyncEliteRaceLoadPlayerInfo i1 in this.red_player_list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, _pWriter);
				// EndSubItem completes the length-delimited entry started here, so the pair must
				// stay balanced around i1.Write.
				global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(i1, _pWriter);
				i1.Write(_pWriter);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, _pWriter);
			}
		}
		if (this.blue_player_list != null) {
			foreach (SyncEliteRaceLoadPlayerInfo i2 in this.blue_player_list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, _pWriter);
				global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(i2, _pWriter);
				i2.Write(_pWriter);
				global::ProtoBuf.ProtoWriter.EndSubItem(token2, _pWriter);
			}
		}
		if (this.red_win_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.red_win_num, _pWriter);
		}
		if (this.blue_win_num != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.blue_win_num, _pWriter);
		}
	}
	
}
}
