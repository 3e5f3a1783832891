/*
 * Maps numeric message ids to protobuf message classes for guild features, and defines the classes
 * that turn those messages to and from protobuf bytes. Register passes each id to
 * MsgFactory.RegCreator together with its class, and each class shown here stores that same id in
 * MsgId in its constructor. Read walks the incoming field headers, assigns the fields it knows,
 * and hands any other field number to LuaProtoUtility, which collects it in the Lua table extend.
 * Write emits only the declared fields whose value differs from the default, in ascending tag
 * order. The Lua environment from LuaManager is fetched only when an unknown field actually
 * arrives.
 */
using System;
using game_common.net_msg;
using ProtoBuf;
using XLua;
namespace game_common.net_msg
{
  /// <summary>
  /// Holds the single registration routine for this group of messages; it has no state of its own.
  /// </summary>
  public class GuildGameMsg_register
	{
		/// <summary>
		/// Calls MsgFactory.RegCreator once per message type, with the id that type also assigns to
		/// MsgId. For example, SEliteRaceDropItemInfo is registered under 2740601007 and its
		/// constructor sets MsgId to 2740601007. If an id is changed here, the matching constructor
		/// must change with it, or the two sides will disagree about which class an id stands for.
		/// </summary>
		public static void Register()
		{   
			// 2740601007
			MsgFactory.RegCreator<SEliteRaceDropItemInfo>(2740601007);
			// 4242789096
			MsgFactory.RegCreator<MsgRequestEnterGuildInvadeCopy>(4242789096);
			// 267400398
			MsgFactory.RegCreator<MsgResponseEnterGuildInvadeCopy>(267400398);
			// 3901550693
			MsgFactory.RegCreator<MsgRequestEnterGuildScene>(3901550693);
			// 266705485
			MsgFactory.RegCreator<MsgResponseEnterGuildScene>(266705485);
			// 1101976637
			MsgFactory.RegCreator<MsgRequestBuyGuildContribution>(1101976637);
			// 2998743579
			MsgFactory.RegCreator<MsgResponseBuyGuildContribution>(2998743579);
			// 3029659649
			MsgFactory.RegCreator<MsgRequestTakeBossAward>(3029659649);
			// 1222381477
			MsgFactory.RegCreator<MsgResponseTakeBossAward>(1222381477);
			// 1479842104
			MsgFactory.RegCreator<MsgRequestEnterGuildBossDungeon>(1479842104);
			// 2328497955
			MsgFactory.RegCreator<MsgResponseEnterGuildBossDungeon>(2328497955);
			// 2755802280
			MsgFactory.RegCreator<MsgRequestEnterGuildCptPublicScene>(2755802280);
			// 3375336044
			MsgFactory.RegCreator<MsgResponseEnterGuildCptPublicScene>(3375336044);
			// 1952040595
			MsgFactory.RegCreator<MsgRequestFightGuildCptEnemy>(1952040595);
			// 3917188093
			MsgFactory.RegCreator<MsgResponseFightGuildCptEnemy>(3917188093);
			// 3461481936
			MsgFactory.RegCreator<GuildCptPersonScoreInfo>(3461481936);
			// 1156324480
			MsgFactory.RegCreator<MsgBroadcastGuildCptSceneInfo>(1156324480);
			// 530193694
			MsgFactory.RegCreator<MsgRequestGuildBossMinFightTime>(530193694);
			// 3445918469
			MsgFactory.RegCreator<MsgResponseGuildBossMinFightTime>(3445918469);
			// 2885339897
			MsgFactory.RegCreator<MsgRequestTakeGuildCptAward>(2885339897);
			// 1539312508
			MsgFactory.RegCreator<MsgResponseTakeGuildCptAward>(1539312508);
			// 2868610806
			MsgFactory.RegCreator<MsgRequestOBEliteRace>(2868610806);
			// 2025562300
			MsgFactory.RegCreator<MsgSyncGuildEliteRaceFightInfo>(2025562300);
			// 3761215666
			MsgFactory.RegCreator<MsgRequestEnterEliteRaceWaitScene>(3761215666);
			// 1349892007
			MsgFactory.RegCreator<MsgResponseEnterEliteRaceWaitScene>(1349892007);
			// 3372840653
			MsgFactory.RegCreator<EliteRaceReportInfo>(3372840653);
			// 3545695720
			MsgFactory.RegCreator<MsgBroadcastEliteRaceReportInfo>(3545695720);
			// 3914194990
			MsgFactory.RegCreator<MsgBroadcastEliteRaceRewardInfo>(3914194990);
			// 1554008627
			MsgFactory.RegCreator<GameEliteRaceTeamMatchInfo>(1554008627);
			// 1274249638
			MsgFactory.RegCreator<MsgBroadcastEliteRaceTeamMatch>(1274249638);
			// 3176500425
			MsgFactory.RegCreator<SyncEliteRaceLoadPlayerInfo>(3176500425);
			// 3853826657
			MsgFactory.RegCreator<BroadcastEliteRaceLoadPlayerList>(3853826657);
			// 3941533720
			MsgFactory.RegCreator<MsgRequestGuildChuanGong>(3941533720);
			// 3115320212
			MsgFactory.RegCreator<MsgResponseGuildChuanGongFail>(3115320212);
			// 116803627
			MsgFactory.RegCreator<MsgBroadCastStartChuanGong>(116803627);
			// 822170400
			MsgFactory.RegCreator<MsgRequestChuanGongPostion>(822170400);
			// 2206502130
			MsgFactory.RegCreator<MsgBroadCastChuanGongExp>(2206502130);
			// 700531258
			MsgFactory.RegCreator<ActivityCnt>(700531258);
			// 3372398773
			MsgFactory.RegCreator<MsgRequestActivityCnt>(3372398773);
			// 1782096228
			MsgFactory.RegCreator<MsgResponseActivityCnt>(1782096228);
			// 1163216040
			MsgFactory.RegCreator<MsgRequestInitOver>(1163216040);
			// 2724820990
			MsgFactory.RegCreator<MsgRequestTakeTask>(2724820990);
			// 21658256
			MsgFactory.RegCreator<MsgReponseTakeTask>(21658256);
			// 654347526
			MsgFactory.RegCreator<MsgRequestGuildSalary>(654347526);
			// 3597934817
			MsgFactory.RegCreator<GuildSalaryTask>(3597934817);
			// 2218431703
			MsgFactory.RegCreator<MsgResponseGuildSalary>(2218431703);
			// 3518010397
			MsgFactory.RegCreator<MsgGuildBonfire>(3518010397);
			// 1495041673
			MsgFactory.RegCreator<MsgRequestEnterContestScene>(1495041673);
			// 57786998
			MsgFactory.RegCreator<MsgRequestContestState>(57786998);
			// 4060486189
			MsgFactory.RegCreator<MsgResponseContestState>(4060486189);
			// 347126942
			MsgFactory.RegCreator<MsgHeadShowBase>(347126942);
			// 4111663668
			MsgFactory.RegCreator<MsgRequestFightList>(4111663668);
			// 4239329680
			MsgFactory.RegCreator<ContestFight>(4239329680);
			// 1063564516
			MsgFactory.RegCreator<MsgResponseFightList>(1063564516);
			// 3715657694
			MsgFactory.RegCreator<MsgRequestContestReward>(3715657694);
			// 556830842
			MsgFactory.RegCreator<MsgResponseContestReward>(556830842);
			// 1092984875
			MsgFactory.RegCreator<MsgContestFightShow>(1092984875);
			// 1191622006
			MsgFactory.RegCreator<MsgNoticeContestFight>(1191622006);
			// 489856261
			MsgFactory.RegCreator<MsgNoticeMatchFail>(489856261);
			// 752893503
			MsgFactory.RegCreator<MsgQuitContestFight>(752893503);
			// 105082356
			MsgFactory.RegCreator<MsgNoticeMatchBye>(105082356);
			// 3756894393
			MsgFactory.RegCreator<MsgNoticeContestBuff>(3756894393);
			// 2774710244
			MsgFactory.RegCreator<MsgNoticeContestNoChance>(2774710244);
			// 3528088871
			MsgFactory.RegCreator<MsgRequestStoreContribute>(3528088871);
			// 891500303
			MsgFactory.RegCreator<MsgResponseStoreContribute>(891500303);
			// 1431148218
			MsgFactory.RegCreator<MsgRequestStoreExchange>(1431148218);
			// 2835704094
			MsgFactory.RegCreator<MsgResponseStoreExchange>(2835704094);
			// 2228458024
			MsgFactory.RegCreator<MsgRequestStoreEquip>(2228458024);
			// 46806858
			MsgFactory.RegCreator<MsgResponseStoreEquip>(46806858);
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Three-integer message whose fields use tags 1 to 3. Like the other classes here, it reads
	/// and writes itself by hand through ProtoReader and ProtoWriter instead of relying on
	/// attribute-driven serialization.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"SEliteRaceDropItemInfo")]
	public class SEliteRaceDropItemInfo : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table that receives fields whose numbers Read does not recognise. It stays null when
		/// every field was known, and it is replaced on each call to Read.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// The ProtoMember tag numbers must match the numbers used in the Read switch and in
		/// Write's WriteFieldHeader calls. TwosComplement means a plain varint, so a negative int
		/// takes ten bytes on the wire.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id;
		[ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_num;
		[ProtoMember(3, IsRequired = false, Name=@"is_bind", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_bind;

		/// <summary>
		/// Sets MsgId to the same value Register passes to RegCreator for this type.
		/// </summary>
		public SEliteRaceDropItemInfo()
		{
			this.MsgId = 2740601007;
		}
		
	
		/// <summary>
		/// Reads headers until ReadFieldHeader returns 0, which marks the end of the message.
		/// Fields that are missing from the input are not reset, so they keep whatever value the
		/// instance already held. On a fresh instance that value is 0.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			// Clears the table left by any earlier Read on this instance, so unknown fields from a
			// previous message do not carry over.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// Tag 1 is decoded with ReadInt32, which matches the WriteInt32 used for tag 1
					// in Write.
					this.item_id = reader.ReadInt32();
					break;
				case 2:
					this.item_num = reader.ReadInt32();
					break;
				case 3:
					this.is_bind = reader.ReadInt32();
					break;
				// Any tag other than 1, 2 or 3 ends up here. For example, a field 4 would be
				// stored in extend under number 4 rather than being dropped.
				default:
					// The shared Lua environment is looked up only on this path, so messages that
					// carry only known fields never touch LuaManager.
					luaEnv = LuaManager.Instance.LuaEnv;
					// The table is created at most once per Read, on the first unknown field, and
					// later unknown fields are added to the same table.
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					// The reader, MsgId and field number are passed on so the helper can read the
					// field's value and file it in extend. The loop then continues with the next
					// header.
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		/// Writes each field as a header followed by its value, skipping fields equal to 0. For
		/// example, item_id=5, item_num=0, is_bind=1 produces only tags 1 and 3. A receiver's Read
		/// then leaves item_num at its prior value, which is 0 on a new instance. Nothing held in
		/// extend is written.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			// A zero value is left out entirely, so there is no way on the wire to tell "sent as
			// 0" apart from "not sent".
			if (this.item_id != default(int))
			{
				// The header must come before the value, and its wire type Variant must agree with
				// the varint that WriteInt32 produces.
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_id, writer);
			}
			if (this.item_num != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_num, writer);
			}
			if (this.is_bind != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_bind, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Carries a single unsigned id, invader_id, in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestEnterGuildInvadeCopy")]
	public class MsgRequestEnterGuildInvadeCopy : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Receives unknown fields during Read, in the same way as in the other message classes.
		/// </summary>
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"invader_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint invader_id;

		public MsgRequestEnterGuildInvadeCopy()
		{
			this.MsgId = 4242789096;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// Decoded as unsigned, so the full 0 to 4294967295 range round-trips with
					// WriteUInt32.
					this.invader_id = reader.ReadUInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// An invader_id of 0 is not written, so a receiver sees no field at all and keeps 0.
			if (this.invader_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.invader_id, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply carrying a single signed result code in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseEnterGuildInvadeCopy")]
	public class MsgResponseEnterGuildInvadeCopy : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseEnterGuildInvadeCopy()
		{
			// Must stay equal to the id registered for MsgResponseEnterGuildInvadeCopy in
			// Register.
			this.MsgId = 267400398;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// A result of 0 is omitted. A negative result such as -1 is written as a ten-byte
			// varint because of the two's-complement encoding.
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// The only message here with a string field: guild_name is length-delimited under tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestEnterGuildScene")]
	public class MsgRequestEnterGuildScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string guild_name = "";

		public MsgRequestEnterGuildScene()
		{
			this.MsgId = 3901550693;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// Replaces guild_name with the decoded text. If tag 1 is absent, the earlier
					// value, "" on a fresh instance, stays.
					this.guild_name = reader.ReadString();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// An empty name is skipped, in the same way as the zero checks on the numeric fields.
			if (this.guild_name != "")
			{
				// Strings use the String wire type, meaning a length prefix followed by the UTF-8
				// bytes, not Variant.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(this.guild_name, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply carrying a signed result code in tag 1, with the same read and write pattern as the
	/// other result replies.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseEnterGuildScene")]
	public class MsgResponseEnterGuildScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseEnterGuildScene()
		{
			this.MsgId = 266705485;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Sends an int named type in tag 1. A type of 0 is not written, so the receiver reads it as
	/// absent.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestBuyGuildContribution")]
	public class MsgRequestBuyGuildContribution : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type;

		public MsgRequestBuyGuildContribution()
		{
			this.MsgId = 1101976637;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.type = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.type != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.type, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply with a single result code in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseBuyGuildContribution")]
	public class MsgResponseBuyGuildContribution : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseBuyGuildContribution()
		{
			this.MsgId = 2998743579;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			// Result 0 is omitted, so a reply whose result is 0 reaches the wire with no fields.
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Two-field request: iteruid is unsigned in tag 1 and inter_id is signed in tag 2.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestTakeBossAward")]
	public class MsgRequestTakeBossAward : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"iteruid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint iteruid;
		[ProtoMember(2, IsRequired = false, Name=@"inter_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inter_id;

		public MsgRequestTakeBossAward()
		{
			this.MsgId = 3029659649;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// Tag 1 must be read as UInt32 to match the uint field and the WriteUInt32
					// call.
					this.iteruid = reader.ReadUInt32();
					break;
				case 2:
					this.inter_id = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		/// Each field is checked on its own. For example, iteruid=7 with inter_id=0 writes only tag
		/// 1, and iteruid=0 with inter_id=3 writes only tag 2.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.iteruid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.iteruid, writer);
			}
			if (this.inter_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.inter_id, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Carries result, iteruid and inter_id in tags 1, 2 and 3. Its tag numbers differ from the
	/// request's, where iteruid is tag 1 and inter_id tag 2, so tags cannot be copied between the
	/// two classes.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseTakeBossAward")]
	public class MsgResponseTakeBossAward : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;
		[ProtoMember(2, IsRequired = false, Name=@"iteruid", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint iteruid;
		[ProtoMember(3, IsRequired = false, Name=@"inter_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int inter_id;

		public MsgResponseTakeBossAward()
		{
			this.MsgId = 1222381477;
		}
		
	
		/// <summary>
		/// The switch order follows the tags, but fields may arrive in any order. Each header is
		/// matched on its own, and the last value seen for a tag wins.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				case 2:
					this.iteruid = reader.ReadUInt32();
					break;
				case 3:
					this.inter_id = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.iteruid != default(uint))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.iteruid, writer);
			}
			// inter_id is written last under tag 3, after result and iteruid, which keeps the
			// output in ascending tag order.
			if (this.inter_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.inter_id, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Single unsigned field guildName in tag 1, written as a uint varint.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestEnterGuildBossDungeon")]
	public class MsgRequestEnterGuildBossDungeon : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint guildName;

		public MsgRequestEnterGuildBossDungeon()
		{
			this.MsgId = 1479842104;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// Read as UInt32, consistent with the uint declaration and the default(uint)
					// check in Write.
					this.guildName = reader.ReadUInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.guildName != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.guildName, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply with one signed result in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseEnterGuildBossDungeon")]
	public class MsgResponseEnterGuildBossDungeon : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseEnterGuildBossDungeon()
		{
			this.MsgId = 2328497955;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		/// Emits nothing when result is 0.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Has no declared payload fields, so the message is identified by its MsgId alone.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestEnterGuildCptPublicScene")]
	public class MsgRequestEnterGuildCptPublicScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		public MsgRequestEnterGuildCptPublicScene()
		{
			this.MsgId = 2755802280;
		}
		
	
		/// <summary>
		/// Consumes nothing and does not touch extend, unlike the Read methods that have fields.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}
		
		/// <summary>
		/// Writes no bytes, so the encoded body of this message is empty.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply with a signed result code in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseEnterGuildCptPublicScene")]
	public class MsgResponseEnterGuildCptPublicScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseEnterGuildCptPublicScene()
		{
			this.MsgId = 3375336044;
		}
		
	
		/// <summary>
		/// Same header loop as the other classes; anything other than tag 1 is routed to extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Sends a signed player_id in tag 1. Zero is omitted, and negative ids cost ten bytes on the
	/// wire.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgRequestFightGuildCptEnemy")]
	public class MsgRequestFightGuildCptEnemy : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int player_id;

		public MsgRequestFightGuildCptEnemy()
		{
			this.MsgId = 1952040595;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					// A repeated tag 1 overwrites player_id, so only the last occurrence counts.
					this.player_id = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		public override void Write(ProtoWriter writer)
		{
			if (this.player_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.player_id, writer);
			}
		}
	}
}
namespace game_common.net_msg
{

	/// <summary>
	/// Reply with a single signed result in tag 1.
	/// </summary>
	[System.Serializable]
	[ProtoContract(Name = @"MsgResponseFightGuildCptEnemy")]
	public class MsgResponseFightGuildCptEnemy : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		
		[ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result;

		public MsgResponseFightGuildCptEnemy()
		{
			this.MsgId = 3917188093;
		}
		
	
		public override void Read(ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				int field = fieldNumber;
				switch (field)
				{
				case 1:
					this.result = reader.ReadInt32();
					break;
				default:
					luaEnv = LuaManager.Instance.LuaEnv;
					if (extend ==null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
					break;
				}
			}
		}
		
		/// <summary>
		/// As in every Write here, fields are written only when non-default, and extend is not
		/// serialized.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.result != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.result, writer);
			}
		}
	}
}
