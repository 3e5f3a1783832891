/*
 * Protobuf message carrying a single int exchangeid in field 1, with the same read and write loops
 * as the other messages in this namespace.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgRequestExchangeItemAutoBuy")]
public class MsgRequestExchangeItemAutoBuy : Msg {
	public LuaTable extend;

	public MsgRequestExchangeItemAutoBuy () {
		this.MsgId = 2765676446;
	}

	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"exchangeid", DataFormat = DataFormat.TwosComplement)]
	public int exchangeid = default(int);

	public override void Read (ProtoReader reader) {
		extend = null;
		int field = 0;
		while ((field = reader.ReadFieldHeader()) > 0) {
		switch(field){
		default:
			var luaEnv = LuaManager.Instance.LuaEnv;
			// The extend table is created only once for each Read, at the first unknown field, and
			// later unknown fields reuse it.
			if (extend == null) {
				extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			}
			LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				break;
		case 1:
			exchangeid = reader.ReadInt32();
				break;
		}
	}
	}

	public override void Write (ProtoWriter writer) {
		// An exchangeid of 0 writes nothing, so the serialized message is empty.
		if(exchangeid != default(int)){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)exchangeid, writer);
		}
	}
}
}
