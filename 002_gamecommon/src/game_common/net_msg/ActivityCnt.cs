/*
 * Carries two optional int32 values, activity_id as field 1 and cnt as field 2. Read fills them
 * from a protobuf-net stream and keeps any other field numbers in a Lua table in extend, created
 * on first need. Write emits only the fields whose value is nonzero.
 */
namespace game_common.net_msg{
using scg = global::System.Collections.Generic;
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ActivityCnt")]
public class ActivityCnt : global::ProtoBuf.Net.Msg {
	public XLua.LuaTable extend = null;
	
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"activity_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int activity_id;
	
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
	[global::System.ComponentModel.DefaultValue(default(int))]
	public int cnt;
	
	public ActivityCnt() {
		this.MsgId = 700531258u;
	}
	
	public override void Read(global::ProtoBuf.ProtoReader _pReader){
		// Cleared first so a reused instance does not keep unknown fields from an earlier read;
		// known fields are not reset, so a field missing from the stream keeps its current value.
		this.extend = null;
		int fieldId;
		while ((fieldId = _pReader.ReadFieldHeader()) > 0) {
			switch (fieldId) {
				case 1:
				{
					this.activity_id = _pReader.ReadInt32();
					break;
				}
				case 2:
				{
					this.cnt = _pReader.ReadInt32();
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
		// Zero is never written: with activity_id 0 and cnt 3 only field 2 goes out, and a fresh
		// instance reading that back gets 0 for activity_id because the field is absent.
		if (this.activity_id != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.activity_id, _pWriter);
		}
		if (this.cnt != default(int)) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, _pWriter);
			global::ProtoBuf.ProtoWriter.WriteInt32(this.cnt, _pWriter);
		}
	}
	
}
}
