/*
 * Reads and writes one player's score record as a protobuf message: a uint playerid, a name string
 * and ten int fields, all under field numbers 1 to 12. Read assigns each known field as it arrives
 * and sends any other field number to LuaProtoUtility, which stores it in the Lua table extend.
 * Write emits only the fields that differ from their defaults, in ascending field order.
 */
namespace game_common.net_msg {
	using System;
	using System.ComponentModel;
	using ProtoBuf;
	
	
	[Serializable(), ProtoContract(Name="PvPTeamerScoreData")]
	public class PvPTeamerScoreData : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Unlike the int fields, playerid is unsigned, so values above int.MaxValue round-trip as
		/// positive numbers; both sides use the UInt32 calls.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired=false, Name="playerid", DataFormat=DataFormat.TwosComplement)]
		public uint playerid;
		
		/// <summary>
		/// Empty by default; Write treats "" as absent, so an empty name is not sent.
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
		[ProtoMember(6, IsRequired=false, Name="score", DataFormat=DataFormat.TwosComplement)]
		public int score;
		
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired=false, Name="allscore", DataFormat=DataFormat.TwosComplement)]
		public int allscore;
		
		[DefaultValue(default(int))]
		[ProtoMember(8, IsRequired=false, Name="performancescore", DataFormat=DataFormat.TwosComplement)]
		public int performancescore;
		
		[DefaultValue(default(int))]
		[ProtoMember(9, IsRequired=false, Name="killmon", DataFormat=DataFormat.TwosComplement)]
		public int killmon;
		
		[DefaultValue(default(int))]
		[ProtoMember(10, IsRequired=false, Name="killpeople", DataFormat=DataFormat.TwosComplement)]
		public int killpeople;
		
		[DefaultValue(default(int))]
		[ProtoMember(11, IsRequired=false, Name="deadcount", DataFormat=DataFormat.TwosComplement)]
		public int deadcount;
		
		[DefaultValue(default(int))]
		[ProtoMember(12, IsRequired=false, Name="team", DataFormat=DataFormat.TwosComplement)]
		public int team;
		
		public PvPTeamerScoreData() {
			MsgId = 385253957;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader) {
			// Only extend is cleared; other fields keep their prior values unless the input
			// supplies them.
			extend = null;
			int num;
			while((num = reader.ReadFieldHeader()) > 0) {
				XLua.LuaEnv luaenv;
				switch (num) {
					case 1:
						// Paired with WriteUInt32 in Write, so the varint is read the same way on
						// both ends.
						playerid = reader.ReadUInt32();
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
						score = reader.ReadInt32();
						break;
					case 7:
						allscore = reader.ReadInt32();
						break;
					case 8:
						performancescore = reader.ReadInt32();
						break;
					case 9:
						killmon = reader.ReadInt32();
						break;
					case 10:
						killpeople = reader.ReadInt32();
						break;
					case 11:
						deadcount = reader.ReadInt32();
						break;
					case 12:
						team = reader.ReadInt32();
						break;
					default:
						// Only field numbers outside 1 to 12 reach here; the first one creates the
						// extend table, and later ones are added to it.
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
			// For playerid 3000000000 the field is written as a five-byte varint; as a uint it
			// never takes the ten-byte form a negative int field would.
			if (playerid != default(uint)) {
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(playerid, writer);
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
			// score, allscore and the other counters are signed ints, so a negative value is
			// written as a ten-byte varint, and zero is not written at all.
			if (score != default(int)) {
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(score, writer);
			}
			if (allscore != default(int)) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(allscore, writer);
			}
			if (performancescore != default(int)) {
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(performancescore, writer);
			}
			if (killmon != default(int)) {
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(killmon, writer);
			}
			if (killpeople != default(int)) {
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(killpeople, writer);
			}
			if (deadcount != default(int)) {
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(deadcount, writer);
			}
			// team is the last field; a record with every field at its default writes nothing and
			// decodes back to all defaults.
			if (team != default(int)) {
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteInt32(team, writer);
			}
		}
	}
}
