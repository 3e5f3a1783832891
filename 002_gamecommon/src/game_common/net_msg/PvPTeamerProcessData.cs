/*
 * Reads and writes one progress entry: an int playerid and an int process, sent as varints under
 * fields 1 and 2, and used as the list element of MsgResponsePVPProcess. Zero values are left out
 * on write, and unknown fields are collected into the Lua table extend.
 */
namespace game_common.net_msg {
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="PvPTeamerProcessData")]
	public class PvPTeamerProcessData : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
		public int playerid;
		
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="process", DataFormat=DataFormat.TwosComplement)]
		public int process;
		
		public PvPTeamerProcessData() {
			MsgId = 2892760653;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int num;
			// When called from MsgResponsePVPProcess, the loop ends at the sub-item boundary set
			// by the caller's StartSubItem, not at the end of the whole message.
			while((num = reader.ReadFieldHeader()) > 0) {
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						playerid = reader.ReadInt32();
						break;
					case 2:
						process = reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (extend == null) {
							extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer) {
			if (playerid != default(int)) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(playerid, writer);
			}
			// A process of 0 is not written, so it reads back as 0 from the field default.
			if (process != default(int)) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(process, writer);
			}
		}
	}
}
