/*
 * Protobuf message with two int fields, exchangeid and count, encoded as varints. Read assigns
 * fields 1 and 2 and sends any other field to the Lua extend table. Write skips fields equal to 0.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgRequestExchangeItem")]
public class MsgRequestExchangeItem : Msg {
	public LuaTable extend;

	public MsgRequestExchangeItem () {
		this.MsgId = 3091572777;
	}

	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"exchangeid", DataFormat = DataFormat.TwosComplement)]
	public int exchangeid = default(int);
	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = DataFormat.TwosComplement)]
	public int count = default(int);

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
			// Fields may arrive in any order, and each case simply assigns, so field 2 before
			// field 1 decodes the same.
			exchangeid = reader.ReadInt32();
				break;
		case 2:
			count = reader.ReadInt32();
				break;
		}
	}
	}

	public override void Write (ProtoWriter writer) {
		if(exchangeid != default(int)){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)exchangeid, writer);
		}
		// A count of 0 is dropped from the output and decodes back as 0, so the receiver cannot
		// tell it from an absent count.
		if(count != default(int)){
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)count, writer);
		}
	}
}
}
