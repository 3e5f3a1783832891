/*
 * Defines the national-war messages exchanged with the server and registers each with MsgFactory
 * under a numeric id. Each constructor stores that same id in MsgId, so the two must stay equal.
 * Every Read loops over field headers and switches on the field number, while every Write emits
 * only non-default fields in ascending field order. Nested messages, such as city states inside
 * the show response and per-nation player counts inside a city state, are framed with sub-item
 * tokens, and the outer Read calls the inner Read. Field numbers with no case go to Lua helpers
 * and are kept in a per-instance extend table.
 */
using ProtoBuf.Net;
using ProtoBuf;
using XLua;
using System.Collections.Generic;
using System;
using System.ComponentModel;

namespace game_common.net_msg
{
	public class NationWarGame_register
	{
		/// <summary>
		/// Pairs each type with the id that its constructor assigns; for example,
		/// NationWarCityState goes with 3047520348. If an id changes here but not in the matching
		/// constructor, or the reverse, the pairing no longer lines up.
		/// </summary>
		public static void Register()	
		{
			MsgFactory.RegCreator<MsgRequestNationWarShow>(1792333689);
			MsgFactory.RegCreator<NationWarCityPlayerNum>(1647445071);
			MsgFactory.RegCreator<NationWarCityState>(3047520348);
			MsgFactory.RegCreator<MsgResponseNationWarShow>(2526816477);
			MsgFactory.RegCreator<MsgRequestEnterNationWarCity>(348812518);
			MsgFactory.RegCreator<MsgRequestNationWarScoreRank>(3381331805);
			MsgFactory.RegCreator<NationWarScoreRank>(2065069066);
			MsgFactory.RegCreator<MsgResponseNationWarScoreRank>(1420380723);
			MsgFactory.RegCreator<MsgRequestNationWarDamageRank>(681239424);
			MsgFactory.RegCreator<NationWarDamageRank>(3710368420);
			MsgFactory.RegCreator<MsgResponseNationWarDamageRank>(2181926290);
			MsgFactory.RegCreator<MsgRequestCrossWorldLevel>(2337685696);
			MsgFactory.RegCreator<CrossWorldLevel>(3336730206);
			MsgFactory.RegCreator<MsgResponseCrossWorldLevel>(1816079080);
		}
	}

    /// <summary>
    /// 客户端请求
    /// id=2504 1792333689
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestNationWarShow")]
	public class MsgRequestNationWarShow : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgRequestNationWarShow()
		{
			MsgId = 1792333689;
		}

		/// <summary>
		/// The request has no declared fields, so Read and Write leave the stream untouched and the
		/// body is empty.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}

	}


    /// <summary>
    /// id=22710 1647445071
    /// </summary>
    [Serializable, ProtoContract(Name = @"NationWarCityPlayerNum")]
	public class NationWarCityPlayerNum : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table holding fields whose numbers no case in Read recognises. It is reset to null
		/// at the start of every Read and is created only when the first such field appears, so it
		/// stays null for a message with none.
		/// </summary>
		public LuaTable extend;
		public NationWarCityPlayerNum()
		{
			MsgId = 1647445071;
		}

		/// <summary>
		/// Fills this instance until ReadFieldHeader returns 0 at the end of the message. Only
		/// extend is reset up front, so on a reused instance any field absent from the stream keeps
		/// its previous value.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						fore_id = reader.ReadInt32();
						break;
					case 2:
						player_num = reader.ReadInt32();
						break;
					default:
						{
							// An unrecognised field number is handed to Lua: the table is created
							// at most once per Read and is keyed to this MsgId, and ReadFieldItem
							// receives the reader and field number to store that field's value in
							// it.
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// Zero values are skipped, so the receiver sees them as absent and keeps its default of 0.
		/// For example, fore_id 3 with player_num 0 writes only field 1, as a varint holding 3.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(fore_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fore_id, writer);
			}
			if(player_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(player_num, writer);
			}
		}



		/// <summary>
		/// 国家ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"fore_id", DataFormat = DataFormat.TwosComplement)]
		public int fore_id;

		/// <summary>
		/// 城池内玩家数量
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"player_num", DataFormat = DataFormat.TwosComplement)]
		public int player_num;
	}


    /// <summary>
    /// id=44115 3047520348
    /// </summary>
    [Serializable, ProtoContract(Name = @"NationWarCityState")]
	public class NationWarCityState : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public NationWarCityState()
		{
			MsgId = 3047520348;
		}

		/// <summary>
		/// Same header loop as NationWarCityPlayerNum, plus two doubles and a repeated nested list.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						city_id = reader.ReadInt32();
						break;
					case 2:
						org_fore_id = reader.ReadInt32();
						break;
					case 3:
						own_fore_id = reader.ReadInt32();
						break;
					case 4:
						// Both hp values are doubles, read here and written in Write with the
						// Fixed64 wire type.
						boss_left_hp = reader.ReadDouble();
						break;
					case 5:
						boss_max_hp = reader.ReadDouble();
						break;
					case 6:
						// Each list entry arrives as its own field-6 record. The number is saved
						// so that TryReadFieldHeader keeps consuming the following headers for as
						// long as they carry that same number.
						var player_list_lead = reader.FieldNumber;
						// Clearing at the first entry means entries left over from an earlier Read
						// on this instance are replaced, not appended to.
						player_list.Clear();
						do
						{
							// Each entry is length-delimited: StartSubItem limits the reader to
							// one nested message, the child's Read loops until that limit, and
							// EndSubItem returns to the outer message.
							var token1 = ProtoReader.StartSubItem(reader);
							var objdata = new NationWarCityPlayerNum();
							objdata.Read(reader);
							player_list.Add(objdata);
							ProtoReader.EndSubItem(token1, reader);
						}while(reader.TryReadFieldHeader(player_list_lead));
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// Scalars are written in field order 1 to 5 and skipped when zero; the list follows as
		/// field 6.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(city_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(city_id, writer);
			}
			if(org_fore_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(org_fore_id, writer);
			}
			if(own_fore_id != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(own_fore_id, writer);
			}
			// A boss_left_hp of exactly 0 is not written, so the receiver keeps its default of 0
			// for it.
			if(boss_left_hp != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Fixed64, writer);
				ProtoWriter.WriteDouble(boss_left_hp, writer);
			}
			if(boss_max_hp != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Fixed64, writer);
				ProtoWriter.WriteDouble(boss_max_hp, writer);
			}
			// Each entry becomes a separate field-6 record with the String (length-delimited) wire
			// type, so an empty list writes nothing at all.
			if(this.player_list != null)
			{
				foreach(var objdata in this.player_list as System.Collections.Generic.List<game_common.net_msg.NationWarCityPlayerNum>)
				{
					ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
					// The token from StartSubItem must be passed to EndSubItem after the child's
					// Write so that the nested message is closed and framed.
					var token1 = ProtoWriter.StartSubItem(objdata, writer);
					objdata.Write(writer);
					ProtoWriter.EndSubItem(token1, writer);
				}
			}
		}



		/// <summary>
		/// 城池ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = DataFormat.TwosComplement)]
		public int city_id;

		/// <summary>
		/// 原国家ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"org_fore_id", DataFormat = DataFormat.TwosComplement)]
		public int org_fore_id;

		/// <summary>
		/// 城池国家ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"own_fore_id", DataFormat = DataFormat.TwosComplement)]
		public int own_fore_id;

		/// <summary>
		/// boss剩余的总血量
		/// </summary>
		[DefaultValue(default(double))]
		[ProtoMember(4, IsRequired = false, Name=@"boss_left_hp", DataFormat = DataFormat.TwosComplement)]
		public double boss_left_hp;

		/// <summary>
		/// boss的总血量
		/// </summary>
		[DefaultValue(default(double))]
		[ProtoMember(5, IsRequired = false, Name=@"boss_max_hp", DataFormat = DataFormat.TwosComplement)]
		public double boss_max_hp;

		/// <summary>
		/// 城池国家玩家列表
		/// </summary>
		[ProtoMember(6, Name=@"player_list", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<NationWarCityPlayerNum> player_list = new System.Collections.Generic.List<NationWarCityPlayerNum>();
	}


    /// <summary>
    /// id=39973 2526816477
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseNationWarShow")]
	public class MsgResponseNationWarShow : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgResponseNationWarShow()
		{
			MsgId = 2526816477;
		}

		/// <summary>
		/// The only declared field is the repeated city list, read with the same framing as
		/// player_list in NationWarCityState.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						// Consecutive field-1 records are gathered in one do-while. Each record is
						// a NationWarCityState whose Read in turn fills that city's player list.
						var city_list_lead = reader.FieldNumber;
						city_list.Clear();
						do
						{
							var token1 = ProtoReader.StartSubItem(reader);
							var objdata = new NationWarCityState();
							objdata.Read(reader);
							city_list.Add(objdata);
							ProtoReader.EndSubItem(token1, reader);
						}while(reader.TryReadFieldHeader(city_list_lead));
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// Writes one field-1 sub-message per city. Each city writes its own nested player entries
		/// inside its frame, giving two levels of framing.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(this.city_list != null)
			{
				foreach(var objdata in this.city_list as System.Collections.Generic.List<game_common.net_msg.NationWarCityState>)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					var token1 = ProtoWriter.StartSubItem(objdata, writer);
					objdata.Write(writer);
					ProtoWriter.EndSubItem(token1, writer);
				}
			}
		}



		/// <summary>
		/// 城池列表
		/// </summary>
		[ProtoMember(1, Name=@"city_list", DataFormat = DataFormat.Default)]
		public System.Collections.Generic.List<NationWarCityState> city_list = new System.Collections.Generic.List<NationWarCityState>();
	}


    /// <summary>
    /// id=17429 348812518
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestEnterNationWarCity")]
	public class MsgRequestEnterNationWarCity : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgRequestEnterNationWarCity()
		{
			MsgId = 348812518;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						city_id = reader.ReadInt32();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		/// <summary>
		/// A city_id of 0 is never sent, so a request for city 0 has an empty body.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if(city_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(city_id, writer);
			}
		}



		/// <summary>
		/// 城池ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"city_id", DataFormat = DataFormat.TwosComplement)]
		public int city_id;
	}


    /// <summary>
    /// 客户端请求
    /// id=62950 3381331805
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestNationWarScoreRank")]
	public class MsgRequestNationWarScoreRank : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public MsgRequestNationWarScoreRank()
		{
			MsgId = 3381331805;
		}

		/// <summary>
		/// No declared fields, so nothing is read or written.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}

	}


    /// <summary>
    /// id=22118 2065069066
    /// </summary>
    [Serializable, ProtoContract(Name = @"NationWarScoreRank")]
	public class NationWarScoreRank : ProtoBuf.Net.Msg
	{
		public LuaTable extend;
		public NationWarScoreRank()
		{
			MsgId = 2065069066;
		}

		/// <summary>
		/// player_id is read as unsigned, while score and fore_id are signed; field 4 is a string.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldId;
			while((fieldId = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldId)
				{
					case 1:
						player_id = reader.ReadUInt32();
						break;
					case 2:
						score = reader.ReadInt32();
						break;
					case 3:
						fore_id = reader.ReadInt32();
						break;
					case 4:
						player_name = reader.ReadString();
						break;
					default:
						{
							LuaEnv ENV = LuaManager.Instance.LuaEnv;
							if (extend == null)
								extend = LuaProtoUtility.CreateLuaTable(ENV.L, ENV.translator, MsgId);
							LuaProtoUtility.ReadFieldItem(ENV.L, reader, ENV.translator, extend, MsgId, fieldId);
							
						}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if(player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(player_id, writer);
			}
			if(score != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(score, writer);
			}
			if(fore_id != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(fore_id, writer);
			}
			if(player_name != "")
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoWriter.WriteString(player_name, writer);
			}
		}



		/// <summary>
		/// player_id is the only unsigned field here: it is read with ReadUInt32 and written with
		/// WriteUInt32, both using the Variant wire type.
		/// </summary>
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		public uint player_id;

		/// <summary>
		/// 战功
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		public int score;

		/// <summary>
		/// 国家ID
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"fore_id", DataFormat = DataFormat.TwosComplement)]
		public int fore_id;

		/// <summary>
		/// 昵称
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(4, IsRequired = false, Name=@"player_name", DataFormat = DataFormat.Default)]
		public string player_name = "";
	}
}
