/*
 * Reads and writes a protobuf message with a list of PvPTeamerData under field 1 and an int type
 * under field 2. Each list entry is its own length-delimited sub-message decoded by
 * PvPTeamerData.Read, while type travels as a plain varint. Unknown field numbers are collected
 * into the Lua table in extend.
 */
namespace game_common.net_msg {
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="MsgResponsePVPTeamList")]
	public class MsgResponsePVPTeamList : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[ProtoMember(1, Name="playerlist", DataFormat=DataFormat.Default)]
		public List<PvPTeamerData> playerlist = new List<PvPTeamerData>();
		
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement)]
		public int type;
		
		public MsgResponsePVPTeamList() {
			MsgId = 2425958500;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int fieldnumber;
				SubItemToken token;
				PvPTeamerData structtemp1;
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						fieldnumber = reader.FieldNumber;
						playerlist.Clear();
						do {
							token = ProtoBuf.ProtoReader.StartSubItem(reader);
							structtemp1 = new PvPTeamerData();
							structtemp1.Read(reader);
							playerlist.Add(structtemp1);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldnumber));
						break;
					case 2:
						// type is not reset by Read, so when field 2 is absent a reused instance
						// keeps its earlier value.
						type = reader.ReadInt32();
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
			// Zero is skipped, so a type of 0 and a missing field decode the same way; a negative
			// type is written as a ten-byte varint under TwosComplement.
			if (type != default(int)) {
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(type, writer);
			}
		}
	}
}
