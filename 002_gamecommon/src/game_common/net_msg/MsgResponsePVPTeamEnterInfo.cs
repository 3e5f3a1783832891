/*
 * Reads and writes a protobuf message carrying two lists of PvPTeamerData: field 1 fills bluelist
 * and field 2 fills redlist, with each entry framed as its own length-delimited sub-message. Read
 * fills the lists in whatever order the fields arrive, and Write emits every blue entry before any
 * red one. Unrecognised field numbers are gathered into the Lua table in extend.
 */
namespace game_common.net_msg {
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="MsgResponsePVPTeamEnterInfo")]
	public class MsgResponsePVPTeamEnterInfo : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[ProtoMember(1, Name="bluelist", DataFormat=DataFormat.Default)]
		public List<PvPTeamerData> bluelist = new List<PvPTeamerData>();
		
		[ProtoMember(2, Name="redlist", DataFormat=DataFormat.Default)]
		public List<PvPTeamerData> redlist = new List<PvPTeamerData>();
		
		public MsgResponsePVPTeamEnterInfo() {
			MsgId = 3147724156;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			extend = null;
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				int fieldnumber;
				SubItemToken token;
				PvPTeamerData structtemp1;
				int fieldnumber0;
				SubItemToken token0;
				PvPTeamerData structtemp2;
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						fieldnumber = reader.FieldNumber;
						// Emptied when a run of field 1 starts. For tags 1,1,2,1 the list ends
						// with one entry, because the fourth tag starts a new run and clears it
						// again.
						bluelist.Clear();
						do {
							token = ProtoBuf.ProtoReader.StartSubItem(reader);
							structtemp1 = new PvPTeamerData();
							structtemp1.Read(reader);
							bluelist.Add(structtemp1);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						} while (reader.TryReadFieldHeader(fieldnumber));
						break;
					case 2:
						fieldnumber0 = reader.FieldNumber;
						redlist.Clear();
						do {
							token0 = ProtoBuf.ProtoReader.StartSubItem(reader);
							structtemp2 = new PvPTeamerData();
							structtemp2.Read(reader);
							redlist.Add(structtemp2);
							ProtoBuf.ProtoReader.EndSubItem(token0, reader);
						} while (reader.TryReadFieldHeader(fieldnumber0));
						break;
					default:
						// Only reached for field numbers other than 1 and 2; the table is created
						// once per Read, and later unknown fields are added to it.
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
			SubItemToken token;
			SubItemToken token0;
			// A null list and an empty list both produce no bytes for field 1, so the reader sees
			// an empty list either way.
			if (bluelist != null) {
				foreach (var i1 in bluelist) {
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					token = ProtoBuf.ProtoWriter.StartSubItem(i1, writer);
					i1.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (redlist != null) {
				foreach (var i2 in redlist) {
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					token0 = ProtoBuf.ProtoWriter.StartSubItem(i2, writer);
					i2.Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
				}
			}
		}
	}
}
