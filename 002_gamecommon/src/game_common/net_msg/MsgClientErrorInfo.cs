/*
 * Protobuf message carrying two strings, read and written by explicit field loops. Read fills the
 * known fields 1 and 2 and routes any other field number to LuaProtoUtility with a Lua table.
 * Write emits only the two known strings.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgClientErrorInfo")]
public class MsgClientErrorInfo : Msg {
	/// <summary>
	/// Holds the table for fields this class does not know. It is reset to null at the start of
	/// every Read and created only when such a field first appears.
	/// </summary>
	public LuaTable extend;

	public MsgClientErrorInfo () {
		this.MsgId = 1384387210;
	}

	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(1, IsRequired = false, Name=@"error_des", DataFormat = DataFormat.Default)]
	public string error_des = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(2, IsRequired = false, Name=@"error_info", DataFormat = DataFormat.Default)]
	public string error_info = "";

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
			error_des = reader.ReadString();
				break;
		case 2:
			error_info = reader.ReadString();
				break;
		}
	}
	}

	/// <summary>
	/// Empty strings are skipped, so a message with both fields empty writes nothing and reads back
	/// as the defaults.
	/// </summary>
	public override void Write (ProtoWriter writer) {
		if(error_des != ""){
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(error_des, writer);
		}
		if(error_info != ""){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(error_info, writer);
		}
	}
}
}
