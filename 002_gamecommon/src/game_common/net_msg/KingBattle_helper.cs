/*
 * Four message classes read and write their own integer and list fields through protobuf-net's
 * ProtoReader and ProtoWriter, and a set of static helper classes copy or merge one instance of a
 * message type into another. Read loops over field headers until the message ends and hands any
 * field number it does not know to LuaProtoUtility, storing the result in a Lua table created on
 * first use. Write emits scalars only when they are non-zero, and emits every list element. Copy
 * assigns every field and rebuilds nested lists and objects from new instances. Merge assigns only
 * non-zero or non-empty source fields but still replaces whole lists. Some helper pairs have empty
 * bodies and leave dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;
namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name="KingBattleTeam")]
	public class KingBattleTeam : Msg
	{
		/// <summary>
		/// Receives the fields whose numbers Read does not recognise. It stays null until the first
		/// such field arrives and is reset to null at the start of every Read. Write never emits
		/// it, so these fields are not sent back out when the message is written.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// Scalar fields are varints that default to 0. Write skips a field whose value is 0, so a
		/// receiver that reads into a freshly constructed instance sees 0 whether the sender wrote
		/// 0 or wrote nothing.
		/// </summary>
		[ProtoMember(1, IsRequired=false, Name="leader", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int leader;
		[ProtoMember(2, Name="roles", DataFormat=DataFormat.Default)]
		public List<KBTeamRoleData> roles = new List<KBTeamRoleData>();
		[ProtoMember(3, IsRequired=false, Name="rate", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int rate;
		[ProtoMember(4, IsRequired=false, Name="team_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int team_id;
		[ProtoMember(5, IsRequired=false, Name="battle_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int battle_time;
		public KingBattleTeam()
		{
			// The fixed id is set in the constructor, and the default branch of Read passes it to
			// LuaProtoUtility along with the unknown field number.
			this.MsgId = 1062629988u;
		}
		public override void Read(ProtoReader reader)
		{
			// Clearing first keeps unknown fields from an earlier Read on the same instance out of
			// this one.
			this.extend = null;
			int fieldNumber;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
			// arrive in any order, and a scalar field that appears twice keeps the last value
			// read.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				SubItemToken token;
				KBTeamRoleData item;
				int repeatedField;
				switch (fieldNumber)
				{
				case 1:
					this.leader = reader.ReadInt32();
					break;
				case 2:
					// Each field-2 entry is a length-delimited sub-message. The do-while reads one
					// entry, and TryReadFieldHeader consumes the next header only when it carries
					// the same field number, so a consecutive run of entries is read in one pass.
					repeatedField = reader.FieldNumber;
					// The list is cleared at the start of each run. If field 2 appears in two runs
					// separated by other fields, only the entries of the last run remain.
					this.roles.Clear();
					do
					{
						// StartSubItem and EndSubItem limit the nested read to this entry's
						// length, so the header loop in item.Read ends at the entry's end and not
						// at the end of the whole message.
						token = ProtoReader.StartSubItem(reader);
						item = new KBTeamRoleData();
						item.Read(reader);
						this.roles.Add(item);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(repeatedField));
					break;
				case 3:
					this.rate = reader.ReadInt32();
					break;
				case 4:
					this.team_id = reader.ReadInt32();
					break;
				case 5:
					this.battle_time = reader.ReadInt32();
					break;
				default:
				{
					// The Lua table is created once, on the first unknown field. ReadFieldItem is
					// then given the reader, that table, MsgId and the field number for each
					// unknown field in turn.
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			// For example, leader = 0 writes nothing for field 1, while leader = 7 writes a
			// field-1 varint header followed by the value 7.
			if (this.leader != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.leader, writer);
			}
			if (this.roles != null)
			{
				// Each role is written as its own length-delimited field-2 entry
				// (WireType.String), which is the one-entry-per-header form Read consumes. An
				// empty list writes nothing.
				List<KBTeamRoleData> roleList = this.roles;
				foreach (KBTeamRoleData current in roleList)
				{
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					// StartSubItem and EndSubItem wrap a length prefix around whatever
					// current.Write emits, so the entry can be read back as a bounded sub-item.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					current.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.rate != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.rate, writer);
			}
			if (this.team_id != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.team_id, writer);
			}
			if (this.battle_time != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.battle_time, writer);
			}
		}
	}
	[Serializable, ProtoContract(Name="KingBattleFightInfo")]
	public class KingBattleFightInfo : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired=false, Name="blueTeam", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int blueTeam;
		[ProtoMember(2, IsRequired=false, Name="redTeam", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int redTeam;
		public KingBattleFightInfo()
		{
			this.MsgId = 4217432818u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			// Uses the same header loop as KingBattleTeam.Read. Only fields 1 and 2 are
			// recognised, and every other number goes to extend.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					this.blueTeam = reader.ReadInt32();
					break;
				case 2:
					this.redTeam = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.blueTeam != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.blueTeam, writer);
			}
			if (this.redTeam != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.redTeam, writer);
			}
		}
	}
	[Serializable, ProtoContract(Name="KingBattleRoom")]
	public class KingBattleRoom : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired=false, Name="blue_team_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int blue_team_id;
		[ProtoMember(2, IsRequired=false, Name="red_team_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int red_team_id;
		/// <summary>
		/// blues and reds are lists of ints. Read accepts them in both the packed and the unpacked
		/// encoding, but Write always produces the unpacked form.
		/// </summary>
		[ProtoMember(3, Name="blues", DataFormat=DataFormat.TwosComplement)]
		public List<int> blues = new List<int>();
		[ProtoMember(4, Name="reds", DataFormat=DataFormat.TwosComplement)]
		public List<int> reds = new List<int>();
		[ProtoMember(5, IsRequired=false, Name="blue_alive_num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int blue_alive_num;
		[ProtoMember(6, IsRequired=false, Name="red_alive_num", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int red_alive_num;
		public KingBattleRoom()
		{
			this.MsgId = 2301199840u;
		}
		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				SubItemToken token;
				int repeatedField;
				SubItemToken subItemToken;
				switch (fieldNumber)
				{
				case 1:
					this.blue_team_id = reader.ReadInt32();
					break;
				case 2:
					this.red_team_id = reader.ReadInt32();
					break;
				case 3:
					// In the packed form, one length-delimited block holds consecutive varints.
					// HasSubValue stays true while bytes remain in the block, so every value
					// inside it is appended.
					if (reader.WireType == WireType.String)
					{
						token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							// Unlike roles in KingBattleTeam, blues is not cleared here, so each
							// occurrence of field 3 adds to the list. For example, a packed [1, 2]
							// followed by an unpacked 3 gives blues = [1, 2, 3].
							this.blues.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					else
					{
						// In the unpacked form each value carries its own field-3 header. The
						// do-while keeps reading while the next header is also field 3.
						repeatedField = reader.FieldNumber;
						do
						{
							this.blues.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(repeatedField));
					}
					break;
				case 4:
					// Field 4 follows the same packed and unpacked handling as field 3, appending
					// into reds without clearing it.
					if (reader.WireType == WireType.String)
					{
						subItemToken = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							this.reds.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(subItemToken, reader);
					}
					else
					{
						repeatedField = reader.FieldNumber;
						do
						{
							this.reds.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(repeatedField));
					}
					break;
				case 5:
					this.blue_alive_num = reader.ReadInt32();
					break;
				case 6:
					this.red_alive_num = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.blue_team_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.blue_team_id, writer);
			}
			if (this.red_team_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.red_team_id, writer);
			}
			if (this.blues != null)
			{
				List<int> blueList = this.blues;
				foreach (int blue in blueList)
				{
					// Each element gets its own field-3 varint header. For example, blues = [4, 9]
					// writes header 3, then 4, then header 3, then 9. A zero element is still
					// written, unlike the zero scalars.
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
					ProtoWriter.WriteInt32(blue, writer);
				}
			}
			if (this.reds != null)
			{
				// reds is walked with an explicit enumerator that is disposed in finally, which
				// behaves the same as the foreach used for blues.
				IEnumerator<int> redsEnumerator = this.reds.GetEnumerator();
				try
				{
					while (redsEnumerator.MoveNext())
					{
						int red = redsEnumerator.Current;
						ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
						ProtoWriter.WriteInt32(red, writer);
					}
				}
				finally
				{
					if (redsEnumerator != null)
					{
						redsEnumerator.Dispose();
					}
				}
			}
			if (this.blue_alive_num != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.blue_alive_num, writer);
			}
			if (this.red_alive_num != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.red_alive_num, writer);
			}
		}
	}
	[Serializable, ProtoContract(Name="KingBattlePlayerFinghtInfo")]
	public class KingBattlePlayerFinghtInfo : Msg
	{
		public LuaTable extend;
		[ProtoMember(1, IsRequired=false, Name="id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int id;
		[ProtoMember(2, IsRequired=false, Name="streak", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int streak;
		[ProtoMember(3, IsRequired=false, Name="room_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int room_id;
		[ProtoMember(4, IsRequired=false, Name="camp", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int camp;
		public KingBattlePlayerFinghtInfo()
		{
			this.MsgId = 957476383u;
		}
		public override void Read(ProtoReader reader)
		{
			// Uses the same pattern as the other Read methods: extend is reset, fields 1 to 4 are
			// recognised, and anything else goes into the Lua table.
			this.extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
				case 1:
					this.id = reader.ReadInt32();
					break;
				case 2:
					this.streak = reader.ReadInt32();
					break;
				case 3:
					this.room_id = reader.ReadInt32();
					break;
				case 4:
					this.camp = reader.ReadInt32();
					break;
				default:
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, fieldNumber);
					break;
				}
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if (this.streak != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.streak, writer);
			}
			if (this.room_id != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.room_id, writer);
			}
			if (this.camp != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.camp, writer);
			}
		}
	}
	/// <summary>
	/// Both methods in this pair have empty bodies, so calling them leaves dest unchanged.
	/// </summary>
	public class MsgKingBattleJoinHelper
	{
		public static void Copy(MsgKingBattleJoin dest, MsgKingBattleJoin src)
		{
		}
		public static void Merge(MsgKingBattleJoin dest, MsgKingBattleJoin src)
		{
		}
	}
	public class KingBattleBaseRankHelper
	{
		/// <summary>
		/// All eight fields are assigned unconditionally, so zeros in src overwrite values in dest.
		/// </summary>
		public static void Copy(KingBattleBaseRank dest, KingBattleBaseRank src)
		{
			dest.id = src.id;
			dest.rank = src.rank;
			dest.name = src.name;
			dest.career = src.career;
			dest.value = src.value;
			dest.model_id = src.model_id;
			dest.combat = src.combat;
			dest.level = src.level;
		}
		/// <summary>
		/// Only fields that are non-zero in src overwrite dest. For example, with dest.rank = 5,
		/// src.rank = 0 leaves 5 in place and src.rank = 3 makes it 3. A zero in src therefore
		/// never clears a value in dest.
		/// </summary>
		public static void Merge(KingBattleBaseRank dest, KingBattleBaseRank src)
		{
			if (src.id != 0u)
			{
				dest.id = src.id;
			}
			if (src.rank != 0)
			{
				dest.rank = src.rank;
			}
			// Only a name equal to "" is skipped. A null name is not equal to "" under !=, so it
			// is copied over dest.name.
			if (src.name != "")
			{
				dest.name = src.name;
			}
			if (src.career != 0)
			{
				dest.career = src.career;
			}
			if (src.value != 0)
			{
				dest.value = src.value;
			}
			if (src.model_id != 0)
			{
				dest.model_id = src.model_id;
			}
			if (src.combat != 0)
			{
				dest.combat = src.combat;
			}
			if (src.level != 0)
			{
				dest.level = src.level;
			}
		}
	}
	public class MsgReqKingBattleRankHelper
	{
		public static void Copy(MsgReqKingBattleRank dest, MsgReqKingBattleRank src)
		{
		}
		public static void Merge(MsgReqKingBattleRank dest, MsgReqKingBattleRank src)
		{
		}
	}
	public class MsgKingBattleRankHelper
	{
		/// <summary>
		/// dest.ranks is rebuilt from new KingBattleBaseRank objects filled by
		/// KingBattleBaseRankHelper.Copy, so dest shares no entries with src. dest and src must be
		/// different objects: if they are the same, Clear empties the list before it is enumerated
		/// and every rank is lost.
		/// </summary>
		public static void Copy(MsgKingBattleRank dest, MsgKingBattleRank src)
		{
			dest.ranks.Clear();
			List<KingBattleBaseRank> rankList = src.ranks;
			foreach (KingBattleBaseRank current in rankList)
			{
				KingBattleBaseRank item = new KingBattleBaseRank();
				KingBattleBaseRankHelper.Copy(item, current);
				dest.ranks.Add(item);
			}
		}
		/// <summary>
		/// For the list, Merge does the same as Copy. dest.ranks is replaced rather than extended,
		/// and entries are copied rather than merged, so an empty src list empties dest.
		/// </summary>
		public static void Merge(MsgKingBattleRank dest, MsgKingBattleRank src)
		{
			dest.ranks.Clear();
			List<KingBattleBaseRank> rankList = src.ranks;
			foreach (KingBattleBaseRank current in rankList)
			{
				KingBattleBaseRank item = new KingBattleBaseRank();
				KingBattleBaseRankHelper.Copy(item, current);
				dest.ranks.Add(item);
			}
		}
	}
	public class MsgReqKingBattleInfoHelper
	{
		public static void Copy(MsgReqKingBattleInfo dest, MsgReqKingBattleInfo src)
		{
		}
		public static void Merge(MsgReqKingBattleInfo dest, MsgReqKingBattleInfo src)
		{
		}
	}
	public class MsgRespKingBattleInfoHelper
	{
		public static void Copy(MsgRespKingBattleInfo dest, MsgRespKingBattleInfo src)
		{
			dest.win_times = src.win_times;
			dest.streak = src.streak;
			dest.times = src.times;
			dest.point = src.point;
			dest.rank = src.rank;
			dest.next_match_time = src.next_match_time;
		}
		/// <summary>
		/// Each field is assigned only when non-zero in src. For example, src.next_match_time = 0
		/// keeps dest's existing value.
		/// </summary>
		public static void Merge(MsgRespKingBattleInfo dest, MsgRespKingBattleInfo src)
		{
			if (src.win_times != 0)
			{
				dest.win_times = src.win_times;
			}
			if (src.streak != 0)
			{
				dest.streak = src.streak;
			}
			if (src.times != 0)
			{
				dest.times = src.times;
			}
			if (src.point != 0)
			{
				dest.point = src.point;
			}
			if (src.rank != 0)
			{
				dest.rank = src.rank;
			}
			if (src.next_match_time != 0)
			{
				dest.next_match_time = src.next_match_time;
			}
		}
	}
	public class KingBoxHelper
	{
		public static void Copy(KingBox dest, KingBox src)
		{
			dest.box_id = src.box_id;
			dest.state = src.state;
		}
		/// <summary>
		/// Merges with the same non-zero rule. This per-field merge is never used by the list
		/// helpers below, which rebuild box lists with Copy.
		/// </summary>
		public static void Merge(KingBox dest, KingBox src)
		{
			if (src.box_id != 0)
			{
				dest.box_id = src.box_id;
			}
			if (src.state != 0)
			{
				dest.state = src.state;
			}
		}
	}
	public class MsgReqKingBattleBoxInfoHelper
	{
		public static void Copy(MsgReqKingBattleBoxInfo dest, MsgReqKingBattleBoxInfo src)
		{
		}
		public static void Merge(MsgReqKingBattleBoxInfo dest, MsgReqKingBattleBoxInfo src)
		{
		}
	}
	public class MsgKingBattleBoxInfoHelper
	{
		/// <summary>
		/// dest.boxs is rebuilt from new KingBox objects filled by KingBoxHelper.Copy. As with
		/// ranks, passing the same object as dest and src leaves the list empty.
		/// </summary>
		public static void Copy(MsgKingBattleBoxInfo dest, MsgKingBattleBoxInfo src)
		{
			dest.boxs.Clear();
			List<KingBox> boxList = src.boxs;
			foreach (KingBox current in boxList)
			{
				KingBox item = new KingBox();
				KingBoxHelper.Copy(item, current);
				dest.boxs.Add(item);
			}
		}
		public static void Merge(MsgKingBattleBoxInfo dest, MsgKingBattleBoxInfo src)
		{
			dest.boxs.Clear();
			List<KingBox> boxList = src.boxs;
			foreach (KingBox current in boxList)
			{
				KingBox item = new KingBox();
				KingBoxHelper.Copy(item, current);
				dest.boxs.Add(item);
			}
		}
	}
	public class MsgKingBattleGetBoxHelper
	{
		public static void Copy(MsgKingBattleGetBox dest, MsgKingBattleGetBox src)
		{
			dest.box_id = src.box_id;
		}
		/// <summary>
		/// box_id is assigned only when non-zero, so a src with box_id = 0 leaves dest unchanged.
		/// </summary>
		public static void Merge(MsgKingBattleGetBox dest, MsgKingBattleGetBox src)
		{
			if (src.box_id != 0)
			{
				dest.box_id = src.box_id;
			}
		}
	}
	public class MsgKingBattleRespBoxHelper
	{
		public static void Copy(MsgKingBattleRespBox dest, MsgKingBattleRespBox src)
		{
			dest.box_id = src.box_id;
		}
		public static void Merge(MsgKingBattleRespBox dest, MsgKingBattleRespBox src)
		{
			if (src.box_id != 0)
			{
				dest.box_id = src.box_id;
			}
		}
	}
	public class KingBattleAwardHelper
	{
		public static void Copy(KingBattleAward dest, KingBattleAward src)
		{
			dest.id = src.id;
			dest.num = src.num;
		}
		public static void Merge(KingBattleAward dest, KingBattleAward src)
		{
			if (src.id != 0)
			{
				dest.id = src.id;
			}
			if (src.num != 0)
			{
				dest.num = src.num;
			}
		}
	}
	public class MsgKingBattleFightResultHelper
	{
		/// <summary>
		/// The scalar fields are copied directly, and awards is rebuilt from fresh KingBattleAward
		/// copies, so dest never shares an award object with src.
		/// </summary>
		public static void Copy(MsgKingBattleFightResult dest, MsgKingBattleFightResult src)
		{
			dest.streak = src.streak;
			dest.awards.Clear();
			List<KingBattleAward> awardList = src.awards;
			foreach (KingBattleAward current in awardList)
			{
				KingBattleAward item = new KingBattleAward();
				KingBattleAwardHelper.Copy(item, current);
				dest.awards.Add(item);
			}
			dest.point = src.point;
			dest.result = src.result;
		}
		/// <summary>
		/// The scalars follow the non-zero rule, but awards is always replaced. Merging a result
		/// that has no awards therefore empties dest.awards.
		/// </summary>
		public static void Merge(MsgKingBattleFightResult dest, MsgKingBattleFightResult src)
		{
			if (src.streak != 0)
			{
				dest.streak = src.streak;
			}
			dest.awards.Clear();
			List<KingBattleAward> awardList = src.awards;
			foreach (KingBattleAward current in awardList)
			{
				KingBattleAward item = new KingBattleAward();
				KingBattleAwardHelper.Copy(item, current);
				dest.awards.Add(item);
			}
			if (src.point != 0)
			{
				dest.point = src.point;
			}
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}
	public class MsgReqKingBattleTimeHelper
	{
		public static void Copy(MsgReqKingBattleTime dest, MsgReqKingBattleTime src)
		{
		}
		public static void Merge(MsgReqKingBattleTime dest, MsgReqKingBattleTime src)
		{
		}
	}
	public class MsgRespKingBattleTimeHelper
	{
		public static void Copy(MsgRespKingBattleTime dest, MsgRespKingBattleTime src)
		{
			dest.time = src.time;
		}
		public static void Merge(MsgRespKingBattleTime dest, MsgRespKingBattleTime src)
		{
			if (src.time != 0)
			{
				dest.time = src.time;
			}
		}
	}
	public class MsgLeaveKingBattleHelper
	{
		public static void Copy(MsgLeaveKingBattle dest, MsgLeaveKingBattle src)
		{
		}
		public static void Merge(MsgLeaveKingBattle dest, MsgLeaveKingBattle src)
		{
		}
	}
	public class KingBattleRoleHelper
	{
		/// <summary>
		/// Counters and ids are copied outright, boxs is rebuilt from fresh KingBox copies, and
		/// base_info is handled as a nested object.
		/// </summary>
		public static void Copy(KingBattleRole dest, KingBattleRole src)
		{
			dest.times = src.times;
			dest.win_times = src.win_times;
			dest.point = src.point;
			dest.streak = src.streak;
			dest.boxs.Clear();
			List<KingBox> boxList = src.boxs;
			foreach (KingBox current in boxList)
			{
				KingBox item = new KingBox();
				KingBoxHelper.Copy(item, current);
				dest.boxs.Add(item);
			}
			// A null src.base_info clears dest's. Otherwise dest's existing object is reused, or a
			// new one is allocated, and all of its fields are overwritten, so dest never holds
			// src's instance.
			if (src.base_info == null)
			{
				dest.base_info = null;
			}
			else
			{
				if (dest.base_info == null)
				{
					dest.base_info = new KingBattleBaseRank();
				}
				KingBattleBaseRankHelper.Copy(dest.base_info, src.base_info);
			}
			dest.team_id = src.team_id;
			dest.fore_id = src.fore_id;
		}
		public static void Merge(KingBattleRole dest, KingBattleRole src)
		{
			if (src.times != 0)
			{
				dest.times = src.times;
			}
			if (src.win_times != 0)
			{
				dest.win_times = src.win_times;
			}
			if (src.point != 0)
			{
				dest.point = src.point;
			}
			if (src.streak != 0)
			{
				dest.streak = src.streak;
			}
			// Boxes are replaced wholesale even in Merge. An empty src.boxs empties dest.boxs.
			dest.boxs.Clear();
			List<KingBox> boxList = src.boxs;
			foreach (KingBox current in boxList)
			{
				KingBox item = new KingBox();
				KingBoxHelper.Copy(item, current);
				dest.boxs.Add(item);
			}
			// A null src.base_info leaves dest's untouched. Otherwise the nested fields merge by
			// the non-zero rule, into a newly allocated KingBattleBaseRank when dest has none.
			if (src.base_info != null)
			{
				if (dest.base_info == null)
				{
					dest.base_info = new KingBattleBaseRank();
				}
				KingBattleBaseRankHelper.Merge(dest.base_info, src.base_info);
			}
			if (src.team_id != 0)
			{
				dest.team_id = src.team_id;
			}
			if (src.fore_id != 0)
			{
				dest.fore_id = src.fore_id;
			}
		}
	}
	public class KBTeamRoleDataHelper
	{
		public static void Copy(KBTeamRoleData dest, KBTeamRoleData src)
		{
			dest.id = src.id;
			dest.streak = src.streak;
			dest.fore_id = src.fore_id;
		}
		/// <summary>
		/// Each field is assigned only when non-zero in src.
		/// </summary>
		public static void Merge(KBTeamRoleData dest, KBTeamRoleData src)
		{
			if (src.id != 0)
			{
				dest.id = src.id;
			}
			if (src.streak != 0)
			{
				dest.streak = src.streak;
			}
			if (src.fore_id != 0)
			{
				dest.fore_id = src.fore_id;
			}
		}
	}
	public class KingBattleTeamHelper
	{
		/// <summary>
		/// roles is rebuilt from fresh KBTeamRoleData copies. Neither Copy nor Merge touches extend
		/// or MsgId, so dest keeps its own values for both.
		/// </summary>
		public static void Copy(KingBattleTeam dest, KingBattleTeam src)
		{
			dest.leader = src.leader;
			dest.roles.Clear();
			List<KBTeamRoleData> roleList = src.roles;
			foreach (KBTeamRoleData current in roleList)
			{
				KBTeamRoleData item = new KBTeamRoleData();
				KBTeamRoleDataHelper.Copy(item, current);
				dest.roles.Add(item);
			}
			dest.rate = src.rate;
			dest.team_id = src.team_id;
			dest.battle_time = src.battle_time;
		}
		public static void Merge(KingBattleTeam dest, KingBattleTeam src)
		{
			if (src.leader != 0)
			{
				dest.leader = src.leader;
			}
			// roles is replaced rather than merged entry by entry, so the member list always ends
			// up equal to src's.
			dest.roles.Clear();
			List<KBTeamRoleData> roleList = src.roles;
			foreach (KBTeamRoleData current in roleList)
			{
				KBTeamRoleData item = new KBTeamRoleData();
				KBTeamRoleDataHelper.Copy(item, current);
				dest.roles.Add(item);
			}
			if (src.rate != 0)
			{
				dest.rate = src.rate;
			}
			if (src.team_id != 0)
			{
				dest.team_id = src.team_id;
			}
			if (src.battle_time != 0)
			{
				dest.battle_time = src.battle_time;
			}
		}
	}
	public class KingBattleFightInfoHelper
	{
		public static void Copy(KingBattleFightInfo dest, KingBattleFightInfo src)
		{
			dest.blueTeam = src.blueTeam;
			dest.redTeam = src.redTeam;
		}
		/// <summary>
		/// blueTeam and redTeam are each taken from src only when non-zero.
		/// </summary>
		public static void Merge(KingBattleFightInfo dest, KingBattleFightInfo src)
		{
			if (src.blueTeam != 0)
			{
				dest.blueTeam = src.blueTeam;
			}
			if (src.redTeam != 0)
			{
				dest.redTeam = src.redTeam;
			}
		}
	}
	public class KingBattleRoomHelper
	{
		/// <summary>
		/// The int lists are copied element by element, so dest gets its own List instances with
		/// the same values.
		/// </summary>
		public static void Copy(KingBattleRoom dest, KingBattleRoom src)
		{
			dest.blue_team_id = src.blue_team_id;
			dest.red_team_id = src.red_team_id;
			dest.blues.Clear();
			List<int> blueList = src.blues;
			foreach (int current in blueList)
			{
				dest.blues.Add(current);
			}
			dest.reds.Clear();
			IEnumerator<int> redsEnumerator = src.reds.GetEnumerator();
			try
			{
				while (redsEnumerator.MoveNext())
				{
					int red = redsEnumerator.Current;
					dest.reds.Add(red);
				}
				// The alive counts are assigned inside the try, after the reds loop, so they are
				// not set if enumerating reds throws.
				dest.blue_alive_num = src.blue_alive_num;
				dest.red_alive_num = src.red_alive_num;
			}
			finally
			{
				if (redsEnumerator != null)
				{
					redsEnumerator.Dispose();
				}
			}
		}
		public static void Merge(KingBattleRoom dest, KingBattleRoom src)
		{
			if (src.blue_team_id != 0)
			{
				dest.blue_team_id = src.blue_team_id;
			}
			if (src.red_team_id != 0)
			{
				dest.red_team_id = src.red_team_id;
			}
			// Both lists are replaced, as in Copy, while the team ids and alive counts follow the
			// non-zero rule.
			dest.blues.Clear();
			List<int> blueList = src.blues;
			foreach (int current in blueList)
			{
				dest.blues.Add(current);
			}
			dest.reds.Clear();
			IEnumerator<int> redsEnumerator = src.reds.GetEnumerator();
			try
			{
				while (redsEnumerator.MoveNext())
				{
					int red = redsEnumerator.Current;
					dest.reds.Add(red);
				}
				if (src.blue_alive_num != 0)
				{
					dest.blue_alive_num = src.blue_alive_num;
				}
				if (src.red_alive_num != 0)
				{
					dest.red_alive_num = src.red_alive_num;
				}
			}
			finally
			{
				if (redsEnumerator != null)
				{
					redsEnumerator.Dispose();
				}
			}
		}
	}
	public class KingBattlePlayerFinghtInfoHelper
	{
		public static void Copy(KingBattlePlayerFinghtInfo dest, KingBattlePlayerFinghtInfo src)
		{
			dest.id = src.id;
			dest.streak = src.streak;
			dest.room_id = src.room_id;
			dest.camp = src.camp;
		}
		/// <summary>
		/// Each field is assigned only when non-zero in src. For example, camp = 0 in src keeps
		/// dest's camp.
		/// </summary>
		public static void Merge(KingBattlePlayerFinghtInfo dest, KingBattlePlayerFinghtInfo src)
		{
			if (src.id != 0)
			{
				dest.id = src.id;
			}
			if (src.streak != 0)
			{
				dest.streak = src.streak;
			}
			if (src.room_id != 0)
			{
				dest.room_id = src.room_id;
			}
			if (src.camp != 0)
			{
				dest.camp = src.camp;
			}
		}
	}
}
