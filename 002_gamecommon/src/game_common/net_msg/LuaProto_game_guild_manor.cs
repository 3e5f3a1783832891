/*
 * Guild manor network messages built as protobuf-net message classes with hand-written field
 * readers and writers, plus a routine that registers each message id with MsgFactory. Each class
 * sets its MsgId in its constructor. Read walks the field headers, assigns known fields by number
 * and hands any other field number to LuaProtoUtility, which fills a lazily created Lua table,
 * extend, using the LuaManager Lua environment. Write emits only non-default scalar fields and
 * every list entry, in field-number order. List fields of message type nest the child's Read and
 * Write between sub-item tokens, so MsgResponseManorFight reads guilds, which in turn read
 * players.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;
namespace game_common.net_msg
{
	/// <summary>
	/// Holds no state; it only groups the factory registrations for these messages.
	/// </summary>
	public class GuildManorGame_register
	{
		/// <summary>
		/// Pairs each message type with an id through MsgFactory.RegCreator. Each id here equals
		/// the MsgId that the matching constructor assigns, so when one side changes the other has
		/// to change with it.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestIsSignManor>(2535617776u);	//MsgRequestIsSignManor
			MsgFactory.RegCreator<MsgResponseIsSignManor>(874016033u);	//MsgResponseIsSignManor
			// Element types such as GuildManorCityGame, ManorFightPlayer, ManorFightGuild and
			// TowerManorFight are registered too, although in this file they appear only as
			// entries inside list fields of other messages.
			MsgFactory.RegCreator<GuildManorCityGame>(396484814u);	//GuildManorCityGame
			MsgFactory.RegCreator<MsgRequestManorCity>(3404594619u);	//MsgRequestManorCity
			MsgFactory.RegCreator<MsgResponseManorCity>(10111851u);	//MsgResponseManorCity
			MsgFactory.RegCreator<MsgRequestEnterManorScene>(3760226771u);	//MsgRequestEnterManorScene
			MsgFactory.RegCreator<MsgRequestQuitManorScene>(1780400869u);	//MsgRequestQuitManorScene
			MsgFactory.RegCreator<MsgRequestManorFight>(1548381208u);	//MsgRequestManorFight
			MsgFactory.RegCreator<ManorFightPlayer>(2852585489u);	//ManorFightPlayer
			MsgFactory.RegCreator<ManorFightGuild>(3008817799u);	//ManorFightGuild
			MsgFactory.RegCreator<TowerManorFight>(2283525598u);	//TowerManorFight
			MsgFactory.RegCreator<MsgResponseManorFight>(3662924154u);	//MsgResponseManorFight
			MsgFactory.RegCreator<MsgNoticeFightOver>(3887635566u);	//MsgNoticeFightOver
			MsgFactory.RegCreator<MsgNoticeReliveTime>(2123975964u);	//MsgNoticeReliveTime
			MsgFactory.RegCreator<MsgRequestManorTemple>(2291624964u);	//MsgRequestManorTemple
			MsgFactory.RegCreator<MsgResponseManorTemple>(732788181u);	//MsgResponseManorTemple
			MsgFactory.RegCreator<MsgRequestTempleRewardState>(2202929796u);	//MsgRequestTempleRewardState
			MsgFactory.RegCreator<MsgResponseTempleRewardState>(1937033985u);	//MsgResponseTempleRewardState
			MsgFactory.RegCreator<MsgRequestTakeTempleReward>(2186197973u);	//MsgRequestTakeTempleReward
		}
	}
	/// <summary>
	/// Request with no declared fields: Read consumes nothing and Write emits nothing, so the
	/// encoded body is empty and MsgId alone tells the receiver what was asked.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestIsSignManor")]
	public class MsgRequestIsSignManor : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestIsSignManor()
		{
			// Assigned on every construction, so each instance carries the id passed to RegCreator
			// for this type in Register.
			MsgId = 2535617776u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	/// <summary>
	/// Reply carrying four integer values in fields 1 to 4, all optional and defaulting to 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponseIsSignManor")]
	public class MsgResponseIsSignManor : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Lua table of values whose field numbers have no case in Read, or null when none arrived.
		/// Read resets it and builds it on the first such field. Write never emits it, so those
		/// values are not carried over when the message is encoded again.
		/// </summary>
		public XLua.LuaTable extend;
		/// <summary>
		/// TwosComplement is a plain varint. A value of 1 in field 1 encodes as header byte 0x08
		/// ((1 &lt;&lt; 3) | 0) followed by 0x01. A negative value takes ten bytes because it is
		/// sign-extended to 64 bits.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"is_sign", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int is_sign;

		[ProtoMember(2, IsRequired = false, Name=@"sign_up_state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int sign_up_state;

		[ProtoMember(3, IsRequired = false, Name=@"fight_state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fight_state;

		[ProtoMember(4, IsRequired = false, Name=@"fight_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fight_type;
		public MsgResponseIsSignManor()
		{
			MsgId = 874016033u;
		}
		/// <summary>
		/// Loops until ReadFieldHeader returns 0, which happens at the end of the input or at the
		/// end of the enclosing sub-item. Fields may come in any order, and a field seen twice
		/// keeps the later value. Declared fields are not reset first, so a reused instance keeps
		/// its old value for any field absent from the new input.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			// Drops the table from an earlier decode of this instance, so unknown values from a
			// previous message do not leak into this one.
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				LuaEnv luaenv;
				int field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.is_sign =  reader.ReadInt32();
						break;
						
					case 2:
						this.sign_up_state =  reader.ReadInt32();
						break;
						
					case 3:
						this.fight_state =  reader.ReadInt32();
						break;
						
					case 4:
						this.fight_type =  reader.ReadInt32();
						break;
					// A field number with no case goes to LuaProtoUtility.ReadFieldItem together
					// with the reader, the table, MsgId and the number. The value has to be
					// consumed there so that the next ReadFieldHeader starts at a header.
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						// The table is created only when the first unmatched field appears, so a
						// message holding only known fields leaves extend null.
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// Skips any field equal to its default. With is_sign = 0 nothing is written for field 1,
		/// and the reader then keeps the field's default, so an explicit 0 and an absent field
		/// decode the same way.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.is_sign != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_sign, writer);
			}
			if (this.sign_up_state != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.sign_up_state, writer);
			}
			if (this.fight_state != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fight_state, writer);
			}
			if (this.fight_type != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fight_type, writer);
			}
		}
	}
	/// <summary>
	/// One city entry carried in MsgResponseManorCity.city_list, and also a full message with its
	/// own MsgId. Field numbers do not follow declaration order: state_time is field 5.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GuildManorCityGame")]
	public class GuildManorCityGame : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int id;

		[ProtoMember(2, IsRequired = false, Name=@"city_state", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int city_state;

		[ProtoMember(5, IsRequired = false, Name=@"state_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int state_time;

		/// <summary>
		/// Defaults to an empty string, which is also the value Write treats as absent.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name=@"owner", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string owner = "";

		/// <summary>
		/// Repeated string field. Each entry is its own field-4 record on the wire; strings cannot
		/// be packed.
		/// </summary>
		[ProtoMember(4, Name=@"fight_list", DataFormat = DataFormat.Default)]
		public List<string> fight_list = new List<string>();

		public GuildManorCityGame()
		{
			MsgId = 396484814u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				int field;
				LuaEnv luaenv;
				field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.id =  reader.ReadInt32();
						break;
						
					case 2:
						this.city_state =  reader.ReadInt32();
						break;
						
					case 3:
						this.owner =  reader.ReadString();
						break;
						
					// Entries of a repeated field arrive as consecutive records with the same
					// number. The list is cleared on entry, and the loop then reads one string per
					// record. TryReadFieldHeader consumes the next header only when it carries the
					// same number and otherwise leaves it for the outer loop.
					case 4:
						field = reader.FieldNumber;
						this.fight_list.Clear();
						do
						{
							this.fight_list.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(field));
						break;
						
					case 5:
						this.state_time =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// Writes fields in number order 1 to 5 regardless of declaration order. An empty
		/// fight_list writes nothing. Each entry, including an empty string, gets its own record:
		/// an empty entry is 0x22 followed by a zero length.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if (this.city_state != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.city_state, writer);
			}
			// The field-3 header as length-delimited is the byte 0x1A ((3 << 3) | 2), followed by
			// the UTF-8 length and bytes of the string.
			if (this.owner != "")
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(this.owner, writer);
			}
			// A list set to null is handled like an empty one, and no field-4 records are written.
			if (null != fight_list)
			{
				foreach (var item in fight_list)
				{
					ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString(item, writer);
				}
			}
			if (this.state_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.state_time, writer);
			}
		}
	}
	/// <summary>
	/// Bodiless request paired by name with MsgResponseManorCity; only its MsgId is meaningful.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestManorCity")]
	public class MsgRequestManorCity : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestManorCity()
		{
			MsgId = 3404594619u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	/// <summary>
	/// Reply holding a list of GuildManorCityGame entries in field 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponseManorCity")]
	public class MsgResponseManorCity : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, Name=@"city_list", DataFormat = DataFormat.Default)]
		public List<GuildManorCityGame> city_list = new List<GuildManorCityGame>();
		public MsgResponseManorCity()
		{
			MsgId = 10111851u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				ProtoBuf.SubItemToken token;
				int field;
				GuildManorCityGame item;
				LuaEnv luaenv;
				field = reader.FieldNumber;
				switch (field)
				{
					// Repeated embedded-message field, read with the same consecutive-run loop as
					// the string list.
					case 1:
						field = reader.FieldNumber;
						this.city_list.Clear();
						do
						{
							// StartSubItem reads the length prefix and limits the reader to that
							// many bytes, so the child's Read loop stops at the entry boundary.
							// EndSubItem then restores the outer limit. A fresh GuildManorCityGame
							// is built for each entry, so entries never share fields or extend
							// tables.
							token = ProtoReader.StartSubItem(reader);
							item = new GuildManorCityGame();
							item.Read(reader);
							this.city_list.Add(item);
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(field));
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// Each city is framed as field 1 with wire type String, that is length-delimited.
		/// StartSubItem and EndSubItem wrap the child's Write, and protobuf-net fills in the length
		/// prefix once the child body is complete.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (null != city_list)
			{
				foreach (var item in city_list)
				{
					ProtoBuf.SubItemToken token;
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
	/// <summary>
	/// Bodiless request; Read and Write do nothing, and MsgId alone carries the meaning.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestEnterManorScene")]
	public class MsgRequestEnterManorScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestEnterManorScene()
		{
			MsgId = 3760226771u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	/// <summary>
	/// Bodiless request, encoded the same way as MsgRequestEnterManorScene but with its own id.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestQuitManorScene")]
	public class MsgRequestQuitManorScene : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestQuitManorScene()
		{
			MsgId = 1780400869u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	/// <summary>
	/// Bodiless request paired by name with MsgResponseManorFight.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestManorFight")]
	public class MsgRequestManorFight : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestManorFight()
		{
			MsgId = 1548381208u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
	/// <summary>
	/// One player row inside ManorFightGuild.player_list. It also keeps its own extend table for
	/// fields it does not declare.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ManorFightPlayer")]
	public class ManorFightPlayer : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		/// <summary>
		/// Unsigned, and read and written with the UInt32 calls. A value up to 4294967295 fits in
		/// at most five varint bytes, never ten as a negative int would.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(uint))]
		public uint player_id;

		[ProtoMember(3, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int score;

		[ProtoMember(2, IsRequired = false, Name=@"player_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string player_name = "";

		public ManorFightPlayer()
		{
			MsgId = 2852585489u;
		}
		/// <summary>
		/// When this runs as a list entry, the enclosing sub-item limit makes ReadFieldHeader
		/// return 0 at the end of the entry rather than at the end of the whole message.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				LuaEnv luaenv;
				int field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.player_id =  reader.ReadUInt32();
						break;
						
					case 2:
						this.player_name =  reader.ReadString();
						break;
						
					case 3:
						this.score =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.player_id != default(uint))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.player_id, writer);
			}
			if (this.player_name != "")
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(this.player_name, writer);
			}
			if (this.score != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.score, writer);
			}
		}
	}
	/// <summary>
	/// Guild entry in MsgResponseManorFight.guild_list that itself holds a nested list of players.
	/// Decoding it is the middle level of a three-level nested read.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ManorFightGuild")]
	public class ManorFightGuild : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(2, IsRequired = false, Name=@"guild_score", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int guild_score;

		[ProtoMember(4, IsRequired = false, Name=@"camp", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int camp;

		[ProtoMember(1, IsRequired = false, Name=@"guild_name", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string guild_name = "";

		[ProtoMember(3, Name=@"player_list", DataFormat = DataFormat.Default)]
		public List<ManorFightPlayer> player_list = new List<ManorFightPlayer>();

		public ManorFightGuild()
		{
			MsgId = 3008817799u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				ProtoBuf.SubItemToken token;
				int field;
				ManorFightPlayer item;
				LuaEnv luaenv;
				field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.guild_name =  reader.ReadString();
						break;
						
					case 2:
						this.guild_score =  reader.ReadInt32();
						break;
						
					case 3:
						// Reloads the current number into field, which TryReadFieldHeader compares
						// against to keep reading player entries while the number stays 3.
						field = reader.FieldNumber;
						this.player_list.Clear();
						do
						{
							token = ProtoReader.StartSubItem(reader);
							item = new ManorFightPlayer();
							item.Read(reader);
							this.player_list.Add(item);
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(field));
						break;
						
					case 4:
						this.camp =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// Emits guild_name, guild_score, every player as a nested field-3 record, then camp. A
		/// player whose fields are all defaults still produces an entry with zero length, so the
		/// entry count survives the round trip.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.guild_name != "")
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(this.guild_name, writer);
			}
			if (this.guild_score != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.guild_score, writer);
			}
			if (null != player_list)
			{
				foreach (var item in player_list)
				{
					ProtoBuf.SubItemToken token;
					ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (this.camp != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.camp, writer);
			}
		}
	}
	/// <summary>
	/// Tower entry in MsgResponseManorFight.tower_list, holding two integers that are omitted when
	/// 0.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TowerManorFight")]
	public class TowerManorFight : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name=@"tower_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int tower_id;

		[ProtoMember(2, IsRequired = false, Name=@"hp_left", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int hp_left;

		public TowerManorFight()
		{
			MsgId = 2283525598u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				LuaEnv luaenv;
				int field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.tower_id =  reader.ReadInt32();
						break;
						
					case 2:
						this.hp_left =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.tower_id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.tower_id, writer);
			}
			if (this.hp_left != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.hp_left, writer);
			}
		}
	}
	/// <summary>
	/// Fight snapshot reply: guild entries in field 1, tower entries in field 2 and fight_type in
	/// field 3.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgResponseManorFight")]
	public class MsgResponseManorFight : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(3, IsRequired = false, Name=@"fight_type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int fight_type;

		[ProtoMember(1, Name=@"guild_list", DataFormat = DataFormat.Default)]
		public List<ManorFightGuild> guild_list = new List<ManorFightGuild>();

		[ProtoMember(2, Name=@"tower_list", DataFormat = DataFormat.Default)]
		public List<TowerManorFight> tower_list = new List<TowerManorFight>();

		public MsgResponseManorFight()
		{
			MsgId = 3662924154u;
		}
		/// <summary>
		/// Guilds and towers use separate token and item locals but follow the same sub-item
		/// pattern. Inside each guild entry, ManorFightGuild.Read nests ManorFightPlayer.Read, and
		/// each level is bounded by its own sub-item.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				ProtoBuf.SubItemToken token;
				int field;
				ManorFightGuild item;
				ProtoBuf.SubItemToken token1;
				TowerManorFight item1;
				LuaEnv luaenv;
				field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						field = reader.FieldNumber;
						this.guild_list.Clear();
						do
						{
							token = ProtoReader.StartSubItem(reader);
							item = new ManorFightGuild();
							item.Read(reader);
							this.guild_list.Add(item);
							ProtoReader.EndSubItem(token, reader);
						}
						while (reader.TryReadFieldHeader(field));
						break;
						
					case 2:
						field = reader.FieldNumber;
						this.tower_list.Clear();
						do
						{
							token1 = ProtoReader.StartSubItem(reader);
							item1 = new TowerManorFight();
							item1.Read(reader);
							this.tower_list.Add(item1);
							ProtoReader.EndSubItem(token1, reader);
						}
						while (reader.TryReadFieldHeader(field));
						break;
						
					case 3:
						this.fight_type =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// Writes all guilds, then all towers, then fight_type, which keeps records in field-number
		/// order. Each list is skipped entirely when it is null or empty.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (null != guild_list)
			{
				foreach (var item in guild_list)
				{
					ProtoBuf.SubItemToken token;
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					token = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			if (null != tower_list)
			{
				foreach (var item in tower_list)
				{
					ProtoBuf.SubItemToken token1;
					ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					token1 = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(token1, writer);
				}
			}
			if (this.fight_type != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.fight_type, writer);
			}
		}
	}
	/// <summary>
	/// Notice with two integer values. Either one is left out of the encoding when it is 0, so a
	/// body holding both at 0 is empty.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgNoticeFightOver")]
	public class MsgNoticeFightOver : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name=@"is_timeout", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int is_timeout;

		[ProtoMember(2, IsRequired = false, Name=@"is_win", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int is_win;

		public MsgNoticeFightOver()
		{
			MsgId = 3887635566u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				LuaEnv luaenv;
				int field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.is_timeout =  reader.ReadInt32();
						break;
						
					case 2:
						this.is_win =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		public override void Write(ProtoWriter writer)
		{
			if (this.is_timeout != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_timeout, writer);
			}
			if (this.is_win != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_win, writer);
			}
		}
	}
	/// <summary>
	/// Notice carrying a single integer, relive_time, in field 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgNoticeReliveTime")]
	public class MsgNoticeReliveTime : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		[ProtoMember(1, IsRequired = false, Name=@"relive_time", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int relive_time;
		public MsgNoticeReliveTime()
		{
			MsgId = 2123975964u;
		}
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (reader.ReadFieldHeader() > 0)
			{
				LuaEnv luaenv;
				int field = reader.FieldNumber;
				switch (field)
				{
					case 1:
						this.relive_time =  reader.ReadInt32();
						break;
					default:
						luaenv = LuaManager.Instance.LuaEnv;
						if (null == extend) extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
						break;
				}
			}
		}
		/// <summary>
		/// A relive_time of 0 writes nothing, and the receiver reads the default 0, so the two
		/// cases cannot be told apart.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (this.relive_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.relive_time, writer);
			}
		}
	}
	/// <summary>
	/// Bodiless request; only its MsgId is sent and nothing is decoded from the body.
	/// </summary>
	[Serializable, ProtoContract(Name=@"MsgRequestManorTemple")]
	public class MsgRequestManorTemple : ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend;
		public MsgRequestManorTemple()
		{
			MsgId = 2291624964u;
		}
		public override void Read(ProtoReader reader)
		{
		}
		public override void Write(ProtoWriter writer)
		{
		}
	}
}
