/*
 * Protobuf message with six optional string fields numbered 1 to 6, serialized by explicit loops.
 * Read assigns each known field as it arrives and passes every other field number, together with
 * the extend table, to LuaProtoUtility. Write emits only the non-empty strings, in field-number
 * order.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
[global::System.Serializable, ProtoContract(Name=@"MsgFCodeRewardGain")]
public class MsgFCodeRewardGain : Msg {
	public LuaTable extend;

	public MsgFCodeRewardGain () {
		this.MsgId = 1996645098;
	}

	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(1, IsRequired = false, Name=@"phonenumber", DataFormat = DataFormat.Default)]
	public string phonenumber = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(2, IsRequired = false, Name=@"ip", DataFormat = DataFormat.Default)]
	public string ip = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(3, IsRequired = false, Name=@"did", DataFormat = DataFormat.Default)]
	public string did = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(4, IsRequired = false, Name=@"didtype", DataFormat = DataFormat.Default)]
	public string didtype = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(5, IsRequired = false, Name=@"server_name", DataFormat = DataFormat.Default)]
	public string server_name = "";
	[global::System.ComponentModel.DefaultValue("")]
	[ProtoMember(6, IsRequired = false, Name=@"gameid", DataFormat = DataFormat.Default)]
	public string gameid = "";

	public override void Read (ProtoReader reader) {
		// Clearing extend first keeps unknown fields from an earlier Read of this same object from
		// carrying over.
		extend = null;
		int field = 0;
		// ReadFieldHeader yields 0 at the end of the input, which ends the loop. A field repeated
		// on the wire is assigned again, so its last value wins.
		while ((field = reader.ReadFieldHeader()) > 0) {
		switch(field){
		default:
			// The Lua environment is fetched only when an unknown field shows up, so a message
			// made solely of fields 1 to 6 never touches Lua.
			var luaEnv = LuaManager.Instance.LuaEnv;
			if (extend == null) {
				extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
			}
			LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				break;
		case 1:
			phonenumber = reader.ReadString();
				break;
		case 2:
			ip = reader.ReadString();
				break;
		case 3:
			did = reader.ReadString();
				break;
		case 4:
			didtype = reader.ReadString();
				break;
		case 5:
			server_name = reader.ReadString();
				break;
		case 6:
			gameid = reader.ReadString();
				break;
		}
	}
	}

	/// <summary>
	/// Each non-empty string gets a header with WireType.String followed by its length-prefixed
	/// bytes. A message with all six fields empty writes zero bytes.
	/// </summary>
	public override void Write (ProtoWriter writer) {
		if(phonenumber != ""){
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(phonenumber, writer);
		}
		if(ip != ""){
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(ip, writer);
		}
		if(did != ""){
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(did, writer);
		}
		if(didtype != ""){
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			ProtoWriter.WriteString(didtype, writer);
		}
		if(server_name != ""){
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			ProtoWriter.WriteString(server_name, writer);
		}
		if(gameid != ""){
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			ProtoWriter.WriteString(gameid, writer);
		}
	}
}
}
