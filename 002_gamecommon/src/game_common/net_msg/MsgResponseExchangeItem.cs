/*
 * Protobuf message with an int result in field 1 and an int itemid in field 2. Read decodes both
 * and hands unknown field numbers to the Lua extend table. Write encodes nonzero values as
 * varints.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgResponseExchangeItem")]
public class MsgResponseExchangeItem : Msg {
	public LuaTable extend;

	public MsgResponseExchangeItem () {
		this.MsgId = 1228042354;
	}

	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	public int result = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(2, IsRequired = false, Name=@"itemid", DataFormat = DataFormat.TwosComplement)]
	public int itemid = default(int);

	public override void Read (ProtoReader reader) {
		// Fields missing from the input keep whatever value the object already held, because Read
		// only assigns the fields it sees.
		extend = null;
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) {
		switch(field){
		default:
			var luaEnv = LuaManager.Instance.LuaEnv;
			if (extend == null) {
				extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			}
			LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				break;
		case 1:
			// Negative results are still written, since only 0 is skipped.
			result = reader.ReadInt32();
				break;
		case 2:
			itemid = reader.ReadInt32();
				break;
		}
	}
	}

	public override void Write (ProtoWriter writer) {
		// Only nonzero values are written, field 1 before field 2.
		if(result != default(int)){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)result, writer);
		}
		if(itemid != default(int)){
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)itemid, writer);
		}
	}
}
}
