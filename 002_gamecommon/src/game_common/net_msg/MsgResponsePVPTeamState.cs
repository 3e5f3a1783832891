/*
 * Reads and writes a protobuf message holding one int, state, as a varint under field 1; any other
 * field number is passed to LuaProtoUtility and kept in the Lua table extend.
 */
namespace game_common.net_msg {
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="MsgResponsePVPTeamState")]
	public class MsgResponsePVPTeamState : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="state", DataFormat=DataFormat.TwosComplement)]
		public int state;
		
		public MsgResponsePVPTeamState() {
			MsgId = 4210343460;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						state = reader.ReadInt32();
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
			// A state of 0 writes nothing, so the message is empty and the reader leaves state at
			// its default of 0.
			if (state != default(int)) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(state, writer);
			}
		}
	}
}
