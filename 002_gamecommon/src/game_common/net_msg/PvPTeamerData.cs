/*
 * Reads and writes one team member record as a protobuf message made of thirteen int fields sent
 * as varints, a name string, and two nested messages, DyeData and UsingFashionData, each framed as
 * a length-delimited sub-message. It is the element type of the lists in
 * MsgResponsePVPTeamEnterInfo and MsgResponsePVPTeamList, which call Read and Write inside their
 * own sub-item frames. Write omits any field at its default, and Read assigns only the fields it
 * meets, so defaults stand in for absent ones. Unknown field numbers go into the Lua table extend.
 */
namespace game_common.net_msg {
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="PvPTeamerData")]
	public class PvPTeamerData : ProtoBuf.Net.Msg {
		/// <summary>
		/// Holds fields with unknown numbers; it is null after a Read that met none.
		/// </summary>
		public XLua.LuaTable extend;
		
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
		public int playerid;
		
		/// <summary>
		/// Starts as the empty string, which Write treats as absent, so a blank name is never sent.
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
		public string name = "";
		
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired=false, Name="modelid", DataFormat=DataFormat.TwosComplement)]
		public int modelid;
		
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement)]
		public int level;
		
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired=false, Name="career", DataFormat=DataFormat.TwosComplement)]
		public int career;
		
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired=false, Name="isleader", DataFormat=DataFormat.TwosComplement)]
		public int isleader;
		
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired=false, Name="index", DataFormat=DataFormat.TwosComplement)]
		public int index;
		
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired=false, Name="team", DataFormat=DataFormat.TwosComplement)]
		public int team;
		
		/// <summary>
		/// Null means absent: Write sends field 9 only when this is set, and Read creates it the
		/// first time field 9 appears.
		/// </summary>
		[DefaultValue(default(DyeData))]
		[ProtoMember(9, IsRequired=false, Name="dyedata", DataFormat=DataFormat.Default)]
		public DyeData dyedata;
		
		[DefaultValue(default(int))]
		[ProtoMember(10, IsRequired=false, Name="wing_id", DataFormat=DataFormat.TwosComplement)]
		public int wing_id;
		
		[DefaultValue(default(UsingFashionData))]
		[ProtoMember(11, IsRequired=false, Name="using_fashion_data", DataFormat=DataFormat.Default)]
		public UsingFashionData using_fashion_data;
		
		[DefaultValue(default(int))]
		[ProtoMember(12, IsRequired=false, Name="holy_id", DataFormat=DataFormat.TwosComplement)]
		public int holy_id;
		
		[DefaultValue(default(int))]
		[ProtoMember(13, IsRequired=false, Name="using_weapon_fashion_id", DataFormat=DataFormat.TwosComplement)]
		public int using_weapon_fashion_id;
		
		[DefaultValue(default(int))]
		[ProtoMember(14, IsRequired=false, Name="using_weapon_color", DataFormat=DataFormat.TwosComplement)]
		public int using_weapon_color;
		
		[DefaultValue(default(int))]
		[ProtoMember(15, IsRequired=false, Name="using_wing_fashion_id", DataFormat=DataFormat.TwosComplement)]
		public int using_wing_fashion_id;
		
		[DefaultValue(default(int))]
		[ProtoMember(16, IsRequired=false, Name="using_wing_color", DataFormat=DataFormat.TwosComplement)]
		public int using_wing_color;
		
		public PvPTeamerData() {
			MsgId = 1392507298;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			// Only extend is reset here; every other field keeps its value until the matching
			// field arrives, so decoding into a reused object can mix old and new data.
			extend = null;
			int num;
			// ReadFieldHeader returns 0 at the end of the current sub-item or stream, which ends
			// the loop.
			while((num = reader.ReadFieldHeader()) > 0) {
				SubItemToken token;
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						playerid = reader.ReadInt32();
						break;
					case 2:
						name = reader.ReadString();
						break;
					case 3:
						modelid = reader.ReadInt32();
						break;
					case 4:
						level = reader.ReadInt32();
						break;
					case 5:
						career = reader.ReadInt32();
						break;
					case 6:
						isleader = reader.ReadInt32();
						break;
					case 7:
						index = reader.ReadInt32();
						break;
					case 8:
						team = reader.ReadInt32();
						break;
					case 9:
						// StartSubItem bounds the reader to the nested message's length, so
						// dyedata.Read stops at its end instead of consuming the rest of this
						// record; EndSubItem then restores the outer bounds.
						token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing object is reused, so a second field 9 merges into the first
						// rather than replacing it.
						if (dyedata == null) {
							dyedata = new DyeData();
						}
						dyedata.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					case 10:
						wing_id = reader.ReadInt32();
						break;
					case 11:
						token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// The same reuse as dyedata applies: repeated field 11 values merge into
						// one object.
						if (using_fashion_data == null) {
							using_fashion_data = new UsingFashionData();
						}
						using_fashion_data.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						break;
					case 12:
						holy_id = reader.ReadInt32();
						break;
					case 13:
						using_weapon_fashion_id = reader.ReadInt32();
						break;
					case 14:
						using_weapon_color = reader.ReadInt32();
						break;
					case 15:
						using_wing_fashion_id = reader.ReadInt32();
						break;
					case 16:
						using_wing_color = reader.ReadInt32();
						break;
					default:
						// Reached for any field number not between 1 and 16; the Lua table is
						// created only on the first such field.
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
			// One token serves both nested writes, since each EndSubItem closes it before the next
			// StartSubItem.
			SubItemToken token;
			// Each int is written only when nonzero. For playerid 0 no bytes are emitted; for
			// playerid 300 the field-1 header is followed by a two-byte varint.
			if (playerid != default(int)) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(playerid, writer);
			}
			if (name != "") {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
			if (modelid != default(int)) {
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(modelid, writer);
			}
			if (level != default(int)) {
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(level, writer);
			}
			if (career != default(int)) {
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(career, writer);
			}
			if (isleader != default(int)) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(isleader, writer);
			}
			if (index != default(int)) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(index, writer);
			}
			if (team != default(int)) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(team, writer);
			}
			// Nested messages are skipped only when null; an allocated dyedata still writes field
			// 9 with whatever dyedata.Write emits.
			if (dyedata != null) {
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(dyedata, writer);
				dyedata.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			if (wing_id != default(int)) {
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(wing_id, writer);
			}
			// Written after wing_id and before holy_id, which keeps the output in ascending
			// field-number order.
			if (using_fashion_data != null) {
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				token = ProtoBuf.ProtoWriter.StartSubItem(using_fashion_data, writer);
				using_fashion_data.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
			if (holy_id != default(int)) {
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteInt32(holy_id, writer);
			}
			if (using_weapon_fashion_id != default(int)) {
				ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
				ProtoWriter.WriteInt32(using_weapon_fashion_id, writer);
			}
			if (using_weapon_color != default(int)) {
				ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
				ProtoWriter.WriteInt32(using_weapon_color, writer);
			}
			if (using_wing_fashion_id != default(int)) {
				ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
				ProtoWriter.WriteInt32(using_wing_fashion_id, writer);
			}
			if (using_wing_color != default(int)) {
				ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
				ProtoWriter.WriteInt32(using_wing_color, writer);
			}
		}
	}
}
