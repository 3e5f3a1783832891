/*
 * Carries one repeated field, reward_list, of SEliteRaceDropItemInfo entries. Read parses each
 * entry inside its own sub-item by calling the entry's Read, and Write emits each entry as a
 * separate length-delimited field 1 by wrapping the entry's Write in a sub-item. Other field
 * numbers go to the extend Lua table.
 */
namespace game_common.net_msg{
using scg = global::System.Collections.Generic;
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgBroadcastEliteRaceRewardInfo")]
public class MsgBroadcastEliteRaceRewardInfo : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, Name=@"reward_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
	public System.Collections.Generic.List<SEliteRaceDropItemInfo> reward_list = new System.Collections.Generic.List<SEliteRaceDropItemInfo>();
	public MsgBroadcastEliteRaceRewardInfo() {
		this.MsgId = 3914194990u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					int index1 = _pReader.FieldNumber;
					// Cleared once per run of consecutive field-1 entries; the do-while keeps
					// going while the next header is field 1 again, so five entries in a row are
					// all added after a single Clear.
					this.reward_list.Clear();
					do {
						global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(_pReader);
						SEliteRaceDropItemInfo value1 = new SEliteRaceDropItemInfo();
						value1.Read(_pReader);
						this.reward_list.Add(value1);
						global::ProtoBuf.ProtoReader.EndSubItem(token1, _pReader);
					} while (_pReader.TryReadFieldHeader(index1));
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
		// An empty list writes nothing, so the receiver sees no field 1 and leaves its list as it
		// was.
		if (this.reward_list != null) {
			foreach (SEliteRaceDropItemInfo i1 in this.reward_list) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, _pWriter);
				global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(i1, _pWriter);
				i1.Write(_pWriter);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, _pWriter);
			}
		}
	}
	
}
}
