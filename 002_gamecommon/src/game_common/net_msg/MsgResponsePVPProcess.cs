/*
 * Reads and writes a protobuf message whose only known content is a list of PvPTeamerProcessData
 * entries under field 1. Each entry is framed as a length-delimited sub-message and decoded or
 * encoded by the entry's own Read and Write. Field numbers outside the known set go through
 * LuaProtoUtility into the Lua table held in extend.
 */
namespace game_common.net_msg {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="MsgResponsePVPProcess")]
	public class MsgResponsePVPProcess : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[ProtoMember(1, Name="playerlist", DataFormat=DataFormat.Default)]
		public List<PvPTeamerProcessData> playerlist = new List<PvPTeamerProcessData>();
		
		public MsgResponsePVPProcess() {
			MsgId = 461757835;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			// Reset first so that extend only ever holds unknown fields from this decode.
			extend = null;
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int fieldnumber;
				SubItemToken token;
				PvPTeamerProcessData structtemp1;
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						fieldnumber = reader.FieldNumber;
						// Cleared at the start of each run of adjacent field-1 entries;
						// TryReadFieldHeader keeps the loop going only while the next tag is also
						// field 1.
						playerlist.Clear();
						do {
							token = ProtoBuf.ProtoReader.StartSubItem(reader);
							structtemp1 = new PvPTeamerProcessData();
							structtemp1.Read(reader);
							playerlist.Add(structtemp1);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldnumber));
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
			if (playerlist != null) {
				SubItemToken token;
				foreach (var i1 in playerlist) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					token = ProtoBuf.ProtoWriter.StartSubItem(i1, writer);
					i1.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
}
