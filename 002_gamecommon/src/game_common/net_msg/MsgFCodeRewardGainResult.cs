/*
 * Protobuf message with a single int result in field 1. Read routes any other field number to the
 * Lua extend table, and Write encodes result as a varint.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgFCodeRewardGainResult")]
public class MsgFCodeRewardGainResult : Msg {
	public LuaTable extend;

	public MsgFCodeRewardGainResult () {
		this.MsgId = 3143397042;
	}

	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
	public int result = default(int);

	public override void Read (ProtoReader reader) {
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
			// A repeated field 1 overwrites the earlier value, so the last one is kept.
			result = reader.ReadInt32();
				break;
		}
	}
	}

	public override void Write (ProtoWriter writer) {
		// A result of 0 is not written, so an empty message and a result of 0 look the same on the
		// wire.
		if(result != default(int)){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)result, writer);
		}
	}
}
}
