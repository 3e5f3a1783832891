/*
 * Protobuf message holding an int error_code and a repeated string param. Read decodes fields 1
 * and 2 and sends unknown field numbers to a Lua table it creates only when needed. Write emits a
 * nonzero code and one length-delimited entry for each string.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgErrorInfo")]
public class MsgErrorInfo : Msg {
	public LuaTable extend;

	public MsgErrorInfo () {
		this.MsgId = 579984530;
	}

	[global::System.ComponentModel.DefaultValue(default(int))]
	[ProtoMember(1, IsRequired = false, Name=@"error_code", DataFormat = DataFormat.TwosComplement)]
	public int error_code = default(int);
	[ProtoMember(2, Name=@"param", DataFormat = DataFormat.Default)]
	public List<string> param = new List<string>();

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
			error_code = reader.ReadInt32();
				break;
		case 2:
				// Reads the run of consecutive field-2 entries, and each run clears param first.
				// So entries a and b, then field 1, then c leave param as [c].
				int listItemFieldNumber = reader.FieldNumber;
			param.Clear();
			do {
			param.Add(reader.ReadString());
			} while(reader.TryReadFieldHeader(listItemFieldNumber));
				break;
		}
	}
	}

	public override void Write (ProtoWriter writer) {
		// A zero code is left off the wire and reads back as 0.
		if(error_code != default(int)){
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)error_code, writer);
		}
		if(param != null){
			List<string>.Enumerator elementEnum3 = param.GetEnumerator();
			while (elementEnum3.MoveNext()) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(elementEnum3.Current, writer);
			}
		}
	}
}
}
