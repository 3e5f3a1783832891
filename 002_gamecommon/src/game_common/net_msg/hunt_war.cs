/*
 * Defines protobuf message classes for camp player and guild score leaderboards and for the camp
 * guild list, each extending ProtoBuf.Net.Msg with hand-written Read and Write methods. Every
 * constructor stores a numeric MsgId, and Register passes the same numbers to
 * MsgFactory.RegCreator. In the classes with fields, Read walks field headers to the end of the
 * message and fills the known fields. It sends any other field number into a Lua table held in
 * extend, created on first need. Write emits only non-default scalars and every list element, and
 * list items are written as nested sub-messages through the item's own Write.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// Pairs each message type with a numeric id through MsgFactory.RegCreator. For the types
	/// defined in this file, the id equals the MsgId their constructor sets, so changing one number
	/// means changing the other.
	/// </summary>
	public class HuntWarMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestGetHuntWarCampPlayerScoreTopList>(2237710786u);
			MsgFactory.RegCreator<SyncPlayerHuntWarInfo>(403272105u);
			MsgFactory.RegCreator<MsgResponseGetHuntWarCampPlayerScoreTopList>(3725464458u);
			MsgFactory.RegCreator<MsgRequestGetHuntWarCampGuildScoreTopList>(1142074581u);
			MsgFactory.RegCreator<SyncGuildHuntWarInfo>(2910550800u);
			MsgFactory.RegCreator<MsgResponseGetHuntWarCampGuildScoreTopList>(4100913514u);
			MsgFactory.RegCreator<MsgRequestGetHuntWarCampGuildList>(2843969980u);
			MsgFactory.RegCreator<SyncGuildCapabilityInfo>(331130339u);
			MsgFactory.RegCreator<MsgResponseGetHuntWarCampGuildList>(433694377u);
			MsgFactory.RegCreator<MsgRequestBatchApplyHuntWarTeam>(1460936461u);
			MsgFactory.RegCreator<MsgResponseBatchApplyHuntWarTeam>(2246740246u);
			MsgFactory.RegCreator<MsgRequestHuntWarTeamList>(1411336069u);
			MsgFactory.RegCreator<HuntWarTeamInfo>(2531965012u);
			MsgFactory.RegCreator<MsgResponseHuntWarTeamList>(3010866605u);
		}
	}

	/// <summary>
	/// 获取阵营个人积分排行榜
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgRequestGetHuntWarCampPlayerScoreTopList")]
	[Serializable]
	public class MsgRequestGetHuntWarCampPlayerScoreTopList : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgRequestGetHuntWarCampPlayerScoreTopList()
		{
			// Same number as this type's entry in Register.
			MsgId = 2237710786u;
		}
		
		/// <summary>
		/// This request declares no fields, so Read consumes nothing and Write emits an empty body.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	/// <summary>
	///  战报
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="SyncPlayerHuntWarInfo")]
	[Serializable]
	public class SyncPlayerHuntWarInfo : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives, as a Lua table, any field whose number Read does not handle. It is reset to
		/// null at the start of every Read.
		/// </summary>
		public LuaTable extend;
		
		/// <summary>
		/// The field numbers in these ProtoMember attributes are repeated by hand in the case
		/// labels of Read and the headers of Write. All three must agree, or a field is read into
		/// the wrong member or lands in extend.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combat;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string player_name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="kill_player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_player_num;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="kill_monster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_monster_num;
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int player_id;
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name="camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int camp;
		
		public SyncPlayerHuntWarInfo()
		{
			MsgId = 403272105u;
		}
		
		/// <summary>
		/// Loops until ReadFieldHeader returns 0, which happens at the end of the message or of the
		/// enclosing sub-item. Fields absent from the input keep whatever value the object already
		/// had, so a reused instance keeps old values for them; only extend is reset.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			// Cleared so that unknown fields from an earlier Read on the same object do not carry
			// over.
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						combat = reader.ReadInt32();
						break;
					case 2:
						player_name = reader.ReadString();
						break;
					case 3:
						score = reader.ReadInt32();
						break;
					case 4:
						kill_player_num = reader.ReadInt32();
						break;
					case 5:
						kill_monster_num = reader.ReadInt32();
						break;
					case 6:
						player_id = reader.ReadInt32();
						break;
					case 7:
						camp = reader.ReadInt32();
						break;
					// Any unhandled field number goes to Lua. The table is created only on the
					// first such field, so a message containing only known fields never touches
					// the Lua environment. ReadFieldItem must consume the field's value, or the
					// next ReadFieldHeader would start reading inside it.
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Skips every field equal to its default, so zero and empty strings are not sent, and the
		/// reader sees them as absent and keeps its own default. For example, score 0 writes
		/// nothing for field 3.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(combat != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				// A TwosComplement int32 is written as a plain varint, so a negative value such as
				// camp -1 takes ten bytes on the wire, while small positive values take one or
				// two.
				global::ProtoBuf.ProtoWriter.WriteInt32(combat, writer);
			}
			// Compared with the empty string to match the DefaultValue("") attribute and the field
			// initializer.
			if(player_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
			}
			if(score != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
			}
			if(kill_player_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(kill_player_num, writer);
			}
			if(kill_monster_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(kill_monster_num, writer);
			}
			if(player_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
			}
			if(camp != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(camp, writer);
			}
		}
	}

	/// <summary>
	/// 排行榜数据
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgResponseGetHuntWarCampPlayerScoreTopList")]
	[Serializable]
	public class MsgResponseGetHuntWarCampPlayerScoreTopList : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Repeated field 1: each element travels as a separate length-delimited entry with its own
		/// header, not as one packed block.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SyncPlayerHuntWarInfo> list = new List<SyncPlayerHuntWarInfo>();
		
		public LuaTable extend;
		
		/// <summary>
		/// Scalar fields 2 and 3 follow the list on the wire; Write omits a zero score or rank.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="my_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int my_score;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="my_score_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int my_score_rank;
		
		public MsgResponseGetHuntWarCampPlayerScoreTopList()
		{
			MsgId = 3725464458u;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
					{
						// Remembers the field number so the do-while can keep reading while the
						// next header repeats it. TryReadFieldHeader consumes a header only when
						// it matches, leaving any other header for the outer loop.
						int fieldNumberRepeatedItem = reader.FieldNumber;
						// Cleared at the start of each run of field-1 entries, so the list holds
						// the elements of the last run read. If field 1 never appears, the list
						// keeps its earlier contents.
						list.Clear();
						do
						{
							// StartSubItem limits the reader to this element's length-prefixed
							// bytes, so the loop in item.Read ends at the element's end;
							// EndSubItem then returns to the outer message.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							SyncPlayerHuntWarInfo item = new SyncPlayerHuntWarInfo();
							item.Read(reader);
							list.Add(item);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}while(reader.TryReadFieldHeader(fieldNumberRepeatedItem));
						break;
					}
					case 2:
						my_score = reader.ReadInt32();
						break;
					case 3:
						my_score_rank = reader.ReadInt32();
						break;
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			// An empty list writes nothing. Otherwise each element gets its own field-1 header
			// with wire type String, and StartSubItem and EndSubItem around item.Write produce the
			// element's length prefix.
			if(list != null)
			{
				foreach(var item in list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if(my_score != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(my_score, writer);
			}
			if(my_score_rank != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(my_score_rank, writer);
			}
		}
	}

	/// <summary>
	/// 获取阵营公会积分排行榜
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgRequestGetHuntWarCampGuildScoreTopList")]
	[Serializable]
	public class MsgRequestGetHuntWarCampGuildScoreTopList : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgRequestGetHuntWarCampGuildScoreTopList()
		{
			MsgId = 1142074581u;
		}
		
		/// <summary>
		/// Like the player top-list request, this one declares no fields: nothing is read or
		/// written.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	/// <summary>
	///  战报
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="SyncGuildHuntWarInfo")]
	[Serializable]
	public class SyncGuildHuntWarInfo : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Filled only by the default branch of Read, for field numbers other than 1, 3, 4, 5 and
		/// 6.
		/// </summary>
		public LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="capability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int capability;
		
		/// <summary>
		/// guild_name is field 6 even though it is declared second. No field 2 is defined here, so
		/// an incoming field 2 ends up in extend.
		/// </summary>
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name="guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int score;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name="kill_player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_player_num;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name="kill_monster_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int kill_monster_num;
		
		public SyncGuildHuntWarInfo()
		{
			MsgId = 2910550800u;
		}
		
		/// <summary>
		/// Case labels follow field numbers (1, 3, 4, 5, 6), not declaration order; either order
		/// works because each header is dispatched on its number.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						capability = reader.ReadInt32();
						break;
					case 3:
						score = reader.ReadInt32();
						break;
					case 4:
						kill_player_num = reader.ReadInt32();
						break;
					case 5:
						kill_monster_num = reader.ReadInt32();
						break;
					case 6:
						guild_name = reader.ReadString();
						break;
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes in field-number order (1, 3, 4, 5, then guild_name as 6), with each value skipped
		/// when it equals its default.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(capability != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(capability, writer);
			}
			if(score != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
			}
			if(kill_player_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(kill_player_num, writer);
			}
			if(kill_monster_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(kill_monster_num, writer);
			}
			if(guild_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
		}
	}

	/// <summary>
	/// 排行榜数据
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgResponseGetHuntWarCampGuildScoreTopList")]
	[Serializable]
	public class MsgResponseGetHuntWarCampGuildScoreTopList : ProtoBuf.Net.Msg
	{
		[global::ProtoBuf.ProtoMember(1, Name="list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SyncGuildHuntWarInfo> list = new List<SyncGuildHuntWarInfo>();
		
		public LuaTable extend;
		
		public MsgResponseGetHuntWarCampGuildScoreTopList()
		{
			MsgId = 4100913514u;
		}
		
		/// <summary>
		/// Only field 1 is known here. Every other number, including 2 and 3 that the player
		/// top-list response uses for its own scores, goes to extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					// Same run-based list read as in the player top-list response: clear the list,
					// then read sub-items while the header keeps repeating field 1.
					case 1:
					{
						int fieldNumberRepeatedItem = reader.FieldNumber;
						list.Clear();
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							SyncGuildHuntWarInfo item = new SyncGuildHuntWarInfo();
							item.Read(reader);
							list.Add(item);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}while(reader.TryReadFieldHeader(fieldNumberRepeatedItem));
						break;
					}
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes only the list, with each guild entry nested as its own field-1 sub-message.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(list != null)
			{
				foreach(var item in list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// 获取阵营公会列表
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgRequestGetHuntWarCampGuildList")]
	[Serializable]
	public class MsgRequestGetHuntWarCampGuildList : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		public MsgRequestGetHuntWarCampGuildList()
		{
			MsgId = 2843969980u;
		}
		
		/// <summary>
		/// This request declares no fields, so Read and Write do nothing.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
		}
	}

	/// <summary>
	/// 公会战力信息
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="SyncGuildCapabilityInfo")]
	[Serializable]
	public class SyncGuildCapabilityInfo : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		
		/// <summary>
		/// capability is field 2 and guild_name is field 1, the reverse of declaration order; Read
		/// and Write both follow the field numbers.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="capability", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int capability;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";
		
		public SyncGuildCapabilityInfo()
		{
			MsgId = 331130339u;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					case 1:
						guild_name = reader.ReadString();
						break;
					case 2:
						capability = reader.ReadInt32();
						break;
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes guild_name first as field 1 unless it is empty, then capability as field 2 unless
		/// it is zero.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(guild_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
			if(capability != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(capability, writer);
			}
		}
	}

	/// <summary>
	/// 阵营公会列表
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="MsgResponseGetHuntWarCampGuildList")]
	[Serializable]
	public class MsgResponseGetHuntWarCampGuildList : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Field 3, declared before the lists but written after both of them.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="lose_camp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int lose_camp;
		
		public LuaTable extend;
		
		/// <summary>
		/// The blue and red lists are fields 1 and 2. Each list is cleared only when its own run
		/// begins, so reading blue entries never touches red_guild_list.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name="blue_guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SyncGuildCapabilityInfo> blue_guild_list = new List<SyncGuildCapabilityInfo>();
		
		[global::ProtoBuf.ProtoMember(2, Name="red_guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<SyncGuildCapabilityInfo> red_guild_list = new List<SyncGuildCapabilityInfo>();
		
		public MsgResponseGetHuntWarCampGuildList()
		{
			MsgId = 433694377u;
		}
		
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch(fieldNumber)
				{
					// Reads consecutive field-1 sub-items into blue_guild_list, stopping at the
					// first header with a different number.
					case 1:
					{
						int fieldNumberRepeatedItem = reader.FieldNumber;
						blue_guild_list.Clear();
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							SyncGuildCapabilityInfo item = new SyncGuildCapabilityInfo();
							item.Read(reader);
							blue_guild_list.Add(item);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}while(reader.TryReadFieldHeader(fieldNumberRepeatedItem));
						break;
					}
					// Same pattern for field 2 into red_guild_list, each element parsed by
					// SyncGuildCapabilityInfo.Read within its own sub-item bounds.
					case 2:
					{
						int fieldNumberRepeatedItem = reader.FieldNumber;
						red_guild_list.Clear();
						do
						{
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							SyncGuildCapabilityInfo item = new SyncGuildCapabilityInfo();
							item.Read(reader);
							red_guild_list.Add(item);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
						}while(reader.TryReadFieldHeader(fieldNumberRepeatedItem));
						break;
					}
					case 3:
						lose_camp = reader.ReadInt32();
						break;
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if(extend == null)
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
						break;
				}
			}
		}
		
		/// <summary>
		/// The output order is all blue entries, then all red entries, then lose_camp, so each list
		/// arrives as a single run and is cleared once on read.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if(blue_guild_list != null)
			{
				foreach(var item in blue_guild_list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			if(red_guild_list != null)
			{
				foreach(var item in red_guild_list)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
			// lose_camp is omitted when zero, so a reader cannot tell zero from absent and keeps
			// its own value.
			if(lose_camp != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(lose_camp, writer);
			}
		}
	}
}
