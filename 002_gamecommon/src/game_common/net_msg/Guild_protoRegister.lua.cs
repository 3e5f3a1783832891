/*
 * Defines the message classes of the Guild group and registers each message type with MsgFactory
 * under a numeric id. Each message class shown here sets MsgId in its constructor to the number
 * its RegCreator call uses. Read decodes a protobuf stream field by field, and Write encodes only
 * the fields that are not at their default value. Read has no case for some field numbers; those
 * are passed, together with MsgId, to LuaProtoUtility and stored in a Lua table held in extend.
 * That table is created on the first such field and dropped at the start of every Read. Write
 * sends only the typed fields, so nothing held in extend is written back out.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Register Msg class.
	/// </summary>
	public class Guild_register
	{
		/// <summary>
		/// Makes 34 RegCreator calls, one for each message type. The number passed for a type has
		/// to equal the MsgId its constructor assigns: GuildMemberData uses 3644060097 here and in
		/// its constructor, and GuildApplyData, GuildEventData and InvaderInfo match in the same
		/// way.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<GuildMemberData>(3644060097); // GuildMemberData
			MsgFactory.RegCreator<GuildApplyData>(269706881); // GuildApplyData
			MsgFactory.RegCreator<GuildEventData>(187623641); // GuildEventData
			MsgFactory.RegCreator<InvaderInfo>(288279862); // InvaderInfo
			MsgFactory.RegCreator<GuildInvadeData>(1529372849); // GuildInvadeData
			MsgFactory.RegCreator<GuildCptSidesData>(2304741690); // GuildCptSidesData
			MsgFactory.RegCreator<GuildCptSidesDataList>(788195131); // GuildCptSidesDataList
			MsgFactory.RegCreator<GuildCptTopListData>(592711733); // GuildCptTopListData
			MsgFactory.RegCreator<GuildCptTopListDataList>(1134106087); // GuildCptTopListDataList
			MsgFactory.RegCreator<GuildRewardItemInfo>(3975336262); // GuildRewardItemInfo
			MsgFactory.RegCreator<GuildGiftInfo>(2006262334); // GuildGiftInfo
			MsgFactory.RegCreator<GuildDailyTask>(3881755424); // GuildDailyTask
			MsgFactory.RegCreator<GuildRank>(3520971768); // GuildRank
			MsgFactory.RegCreator<GuildMemberRankData>(779862633); // GuildMemberRankData
			MsgFactory.RegCreator<GuildMemberRankList>(3342911762); // GuildMemberRankList
			MsgFactory.RegCreator<GuildWorldPlayerRankData>(4054891869); // GuildWorldPlayerRankData
			MsgFactory.RegCreator<GuildWorldPlayerRank>(303226416); // GuildWorldPlayerRank
			MsgFactory.RegCreator<GuildStoreCell>(2101445442); // GuildStoreCell
			MsgFactory.RegCreator<GuildStoreLog>(790033914); // GuildStoreLog
			MsgFactory.RegCreator<GuildCarnivalState>(1800689562); // GuildCarnivalState
			MsgFactory.RegCreator<GuildBossRank>(4268658666); // GuildBossRank
			MsgFactory.RegCreator<GuildBossData>(3689190508); // GuildBossData
			MsgFactory.RegCreator<NewGuildBossData>(2855002432); // NewGuildBossData
			MsgFactory.RegCreator<GuildData>(4099397758); // GuildData
			MsgFactory.RegCreator<GuildSingleData>(790135184); // GuildSingleData
			MsgFactory.RegCreator<GuildListData>(530476916); // GuildListData
			MsgFactory.RegCreator<GuildListTotalIndex>(1732007537); // GuildListTotalIndex
			MsgFactory.RegCreator<GuildMemPublishData>(2387842960); // GuildMemPublishData
			MsgFactory.RegCreator<GuildMemPublishDataList>(980465735); // GuildMemPublishDataList
			MsgFactory.RegCreator<GuildEliteRaceTeamInfo>(395347982); // GuildEliteRaceTeamInfo
			MsgFactory.RegCreator<GuildEliteRaceLeaderSetData>(2411236541); // GuildEliteRaceLeaderSetData
			MsgFactory.RegCreator<GuildListRank>(974419186); // GuildListRank
			MsgFactory.RegCreator<GuildListRankList>(1942964065); // GuildListRankList
			MsgFactory.RegCreator<TopGuildCombatRank>(2300757685); // TopGuildCombatRank
		}
	}

	#region GuildMemberData
    /// <summary>
    /// GuildMemberData
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemberData")]
    public class GuildMemberData : global::ProtoBuf.Net.Msg
    {
		/// <summary>
		/// Holds protobuf fields whose numbers Read has no case for. It stays null until the first
		/// such field arrives and is reset to null at the start of each Read, so it only reflects
		/// the most recent decode.
		/// </summary>
		public XLua.LuaTable extend;

        /// <summary>
        /// Each ProtoMember number is the wire tag that Read switches on and that Write emits. Tags
        /// 3, 7, 12 and 13 are not used by this class, so if any of them arrives it goes to extend
        /// instead of a typed field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id = default(uint);

        /// <summary>
        /// Strings start as the empty string rather than null. Write compares the value with "" to
        /// decide whether to send it, so an empty name is never put on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        /// <summary>
        /// TwosComplement means a plain varint without zigzag encoding. A positive vip_level such
        /// as 5 takes one byte after the header, while a negative int is sign-extended to 64 bits
        /// and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"vip_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip_level = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"total_combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_combat = default(int);

        /// <summary>
        /// last_logout_time is unsigned, so it pairs ReadUInt32 with WriteUInt32 and is compared
        /// against default(uint). Changing its type means changing all three places together.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"last_logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint last_logout_time = default(uint);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"guild_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_place = default(int);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"join_guild_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int join_guild_time = default(int);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"guild_bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_bonus = default(int);

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int contribution = default(int);

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"week_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int week_contribution = default(int);

        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"total_contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int total_contribution = default(int);

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id = default(int);

        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"arena_cup_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int arena_cup_num = default(int);

        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"weekly_guild_act", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weekly_guild_act = default(int);

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"boat_help_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int boat_help_time = default(int);

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int title_id = default(int);

        [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"red_packet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int red_packet_uid = default(int);

        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"red_packet_uid_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int red_packet_uid_time = default(int);

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"last_add_guild_act_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int last_add_guild_act_time = default(int);

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"get_gift_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int get_gift_num = default(int);

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"join_guild_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int join_guild_cnt = default(int);

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transfer_level = default(int);

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"wish_data", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int wish_data = default(int);

		public GuildMemberData()
		{
			// Read also passes MsgId to LuaProtoUtility when it creates and fills extend, so the
			// id set here affects how unknown fields are stored as well as how the message is
			// registered.
			this.MsgId = 3644060097;
		}

        /// <summary>
        /// Decodes fields in stream order until ReadFieldHeader returns 0 at the end of the
        /// message. Only extend is reset first, so any typed field absent from the stream keeps the
        /// value the instance already had. If a tag appears twice, the later value wins because
        /// each case simply assigns.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			// read fields
			int field;
			while((field = reader.ReadFieldHeader() )> 0)
			{
				switch(field)
				{
					// The reader call in each case has to match what Write emits for that tag.
					// Ints and uints are varints, and tag 2 is a length-delimited string read with
					// ReadString.
					case 1:
						this.player_id = reader.ReadUInt32();
						break;
					case 2:
						this.name = reader.ReadString();
						break;
					case 4:
						this.vip_level = reader.ReadInt32();
						break;
					case 5:
						this.total_combat = reader.ReadInt32();
						break;
					case 6:
						this.last_logout_time = reader.ReadUInt32();
						break;
					case 8:
						this.level = reader.ReadInt32();
						break;
					case 9:
						this.career = reader.ReadInt32();
						break;
					case 10:
						this.guild_place = reader.ReadInt32();
						break;
					case 11:
						this.join_guild_time = reader.ReadInt32();
						break;
					case 14:
						this.guild_bonus = reader.ReadInt32();
						break;
					case 15:
						this.contribution = reader.ReadInt32();
						break;
					case 16:
						this.week_contribution = reader.ReadInt32();
						break;
					case 17:
						this.total_contribution = reader.ReadInt32();
						break;
					case 18:
						this.model_id = reader.ReadInt32();
						break;
					case 19:
						this.arena_cup_num = reader.ReadInt32();
						break;
					case 20:
						this.weekly_guild_act = reader.ReadInt32();
						break;
					case 21:
						this.boat_help_time = reader.ReadInt32();
						break;
					case 22:
						this.title_id = reader.ReadInt32();
						break;
					case 23:
						this.red_packet_uid = reader.ReadInt32();
						break;
					case 24:
						this.red_packet_uid_time = reader.ReadInt32();
						break;
					case 25:
						this.last_add_guild_act_time = reader.ReadInt32();
						break;
					case 26:
						this.get_gift_num = reader.ReadInt32();
						break;
					case 27:
						this.join_guild_cnt = reader.ReadInt32();
						break;
					case 28:
						this.transfer_level = reader.ReadInt32();
						break;
					case 29:
						this.wish_data = reader.ReadInt32();
						break;
				    // Unknown tags are handed to LuaProtoUtility.ReadFieldItem along with the
				    // reader and the field number. That call has to consume the field's value, or
				    // the next ReadFieldHeader would start in the middle of it.
				    default:
				        // The Lua environment is fetched from LuaManager.Instance only when an
				        // unknown tag appears, so a message made entirely of known tags never
				        // touches it.
				        var luaenv = LuaManager.Instance.LuaEnv;
				        if (this.extend == null)
				        {
				            // The table is created at most once per Read, on the first unknown
				            // tag. Every later unknown tag in the same message is added to this
				            // same table.
				            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
				        }
				        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
				        break;
				}
			}
        }

        /// <summary>
        /// Writes only the fields that differ from their defaults, in ascending tag order. A field
        /// set to 0 or "" is omitted, so a fresh instance that reads the output keeps its default
        /// for that field. The contents of extend are not written.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(this.player_id != default(uint))
			{
				// The varint header for tag 1 is (1 << 3) | 0 = 0x08. A player_id of 300 then
				// follows as AC 02, making three bytes in total for the field.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.player_id, writer);
			}
			if(this.name != "")
			{
				// Strings are length-delimited: the header for tag 2 is (2 << 3) | 2 = 0x12,
				// followed by the UTF-8 byte count and then the bytes themselves.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
			}
			if(this.vip_level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.vip_level, writer);
			}
			if(this.total_combat != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.total_combat, writer);
			}
			if(this.last_logout_time != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.last_logout_time, writer);
			}
			if(this.level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
			}
			if(this.career != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
			}
			if(this.guild_place != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.guild_place, writer);
			}
			if(this.join_guild_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.join_guild_time, writer);
			}
			if(this.guild_bonus != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.guild_bonus, writer);
			}
			if(this.contribution != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.contribution, writer);
			}
			if(this.week_contribution != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.week_contribution, writer);
			}
			if(this.total_contribution != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.total_contribution, writer);
			}
			if(this.model_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
			}
			if(this.arena_cup_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.arena_cup_num, writer);
			}
			if(this.weekly_guild_act != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.weekly_guild_act, writer);
			}
			if(this.boat_help_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.boat_help_time, writer);
			}
			if(this.title_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
			}
			if(this.red_packet_uid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.red_packet_uid, writer);
			}
			if(this.red_packet_uid_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.red_packet_uid_time, writer);
			}
			if(this.last_add_guild_act_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.last_add_guild_act_time, writer);
			}
			if(this.get_gift_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.get_gift_num, writer);
			}
			if(this.join_guild_cnt != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.join_guild_cnt, writer);
			}
			if(this.transfer_level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.transfer_level, writer);
			}
			if(this.wish_data != default(int))
			{
				// Tags above 15 need a two-byte header. For field 29 as a varint the header is (29
				// << 3) | 0 = 232, written as E8 01.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.wish_data, writer);
			}
        }
    }
	#endregion

	#region GuildApplyData
    /// <summary>
    /// GuildApplyData
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildApplyData")]
    public class GuildApplyData : global::ProtoBuf.Net.Msg
    {
		public XLua.LuaTable extend;

        /// <summary>
        /// player_id is a signed int in this class and is read with ReadInt32 and written with
        /// WriteInt32. In GuildMemberData the field of the same name is a uint, and the two classes
        /// share no field handling.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career = default(int);

        /// <summary>
        /// invite_name is a second string field, on tag 5, and like name it is sent only when it is
        /// not empty. Tag 3 has no member here, so it ends up in extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"invite_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string invite_name = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"apply_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int apply_time = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transfer_level = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id = default(int);

		public GuildApplyData()
		{
			// This must stay equal to the 269706881 that Register passes for GuildApplyData.
			this.MsgId = 269706881;
		}

        /// <summary>
        /// Uses the same decode loop as GuildMemberData but with this class's tags. Tag 3 and any
        /// tag above 9 fall through to the Lua extend table.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			// read fields
			int field;
			while((field = reader.ReadFieldHeader() )> 0)
			{
				switch(field)
				{
					case 1:
						this.player_id = reader.ReadInt32();
						break;
					case 2:
						this.name = reader.ReadString();
						break;
					case 4:
						this.career = reader.ReadInt32();
						break;
					case 5:
						this.invite_name = reader.ReadString();
						break;
					case 6:
						this.level = reader.ReadInt32();
						break;
					case 7:
						this.apply_time = reader.ReadInt32();
						break;
					case 8:
						this.transfer_level = reader.ReadInt32();
						break;
					case 9:
						this.model_id = reader.ReadInt32();
						break;
				    default:
				        var luaenv = LuaManager.Instance.LuaEnv;
				        if (this.extend == null)
				        {
				            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
				        }
				        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
				        break;
				}
			}
        }

        /// <summary>
        /// Emits tags 1, 2 and 4 through 9 in order and skips any field equal to 0 or "". For
        /// example, a level of 60 on tag 6 becomes 30 3C.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(this.player_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.player_id, writer);
			}
			if(this.name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.name, writer);
			}
			if(this.career != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.career, writer);
			}
			if(this.invite_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.invite_name, writer);
			}
			if(this.level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.level, writer);
			}
			if(this.apply_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.apply_time, writer);
			}
			if(this.transfer_level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.transfer_level, writer);
			}
			if(this.model_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.model_id, writer);
			}
        }
    }
	#endregion

	#region GuildEventData
    /// <summary>
    /// GuildEventData
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildEventData")]
    public class GuildEventData : global::ProtoBuf.Net.Msg
    {
		public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id = default(int);

        /// <summary>
        /// occur_time is unsigned, read with ReadUInt32 and written with WriteUInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"occur_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint occur_time = default(uint);

        /// <summary>
        /// This is a repeated field with no DefaultValue. It starts as an empty list, and Write
        /// sends one header and one string for each element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"event_params", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> event_params = new List<string>();

		public GuildEventData()
		{
			this.MsgId = 187623641;
		}

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			// read fields
			int field;
			while((field = reader.ReadFieldHeader() )> 0)
			{
				switch(field)
				{
					case 1:
						this.id = reader.ReadInt32();
						break;
					case 2:
						this.occur_time = reader.ReadUInt32();
						break;
					case 3:
					{
						// num holds the current tag, which is 3. The do-while reads one string,
						// and TryReadFieldHeader then consumes the next header only if it is also
						// tag 3. A run of consecutive entries is therefore read in one pass, and
						// the outer loop sees the following field. For example, with tags 1, 3
						// "a", 3 "b", 2, this case adds "a" and then "b", the check fails on tag
						// 2, and the outer ReadFieldHeader returns 2.
						int num = reader.FieldNumber;
						// Clearing first means the list holds only entries from this stream,
						// instead of adding to entries left by an earlier Read of the same
						// instance.
						this.event_params.Clear();
						do {this.event_params.Add(reader.ReadString());}   while (reader.TryReadFieldHeader(num));
						break;
					}
				    default:
				        var luaenv = LuaManager.Instance.LuaEnv;
				        if (this.extend == null)
				        {
				            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
				        }
				        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
				        break;
				}
			}
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(this.id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
			}
			if(this.occur_time != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.occur_time, writer);
			}
			// A null or empty list writes nothing. Each element gets its own tag 3 header, (3 <<
			// 3) | 2 = 0x1A, so ["x","y"] is written as 1A 01 78 1A 01 79.
			if(this.event_params != null)
			{
				foreach (string current in this.event_params)
				{
					global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
					global::ProtoBuf.ProtoWriter.WriteString(current, writer);
				}
			}
        }
    }
	#endregion

	#region InvaderInfo
    /// <summary>
    /// InvaderInfo
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"InvaderInfo")]
    public class InvaderInfo : global::ProtoBuf.Net.Msg
    {
		public XLua.LuaTable extend;

        /// <summary>
        /// All six fields are ints on tags 1 through 6 with no gaps, so only tags above 6 reach
        /// extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"invader_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int invader_uid = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"monster_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int monster_id = default(int);

        /// <summary>
        /// Coordinates are plain varints. A negative pos_x such as -1 is written as ten bytes, FF
        /// FF FF FF FF FF FF FF FF 01, while small positive values take one or two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pos_x", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_x = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pos_y", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pos_y = default(int);

        /// <summary>
        /// is_fighted is an int, not a bool. Any nonzero value is sent, and zero is omitted like
        /// every other default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_fighted", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_fighted = default(int);

		public InvaderInfo()
		{
			// This must stay equal to the 288279862 that Register passes for InvaderInfo.
			this.MsgId = 288279862;
		}

        /// <summary>
        /// Tags 1 to 6 each assign one int field, and any other tag goes to the Lua table in extend
        /// through LuaProtoUtility.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
			this.extend = null;
			// read fields
			int field;
			while((field = reader.ReadFieldHeader() )> 0)
			{
				switch(field)
				{
					case 1:
						this.id = reader.ReadInt32();
						break;
					case 2:
						this.invader_uid = reader.ReadInt32();
						break;
					case 3:
						this.monster_id = reader.ReadInt32();
						break;
					case 4:
						this.pos_x = reader.ReadInt32();
						break;
					case 5:
						this.pos_y = reader.ReadInt32();
						break;
					case 6:
						this.is_fighted = reader.ReadInt32();
						break;
				    default:
				        var luaenv = LuaManager.Instance.LuaEnv;
				        if (this.extend == null)
				        {
				            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
				        }
				        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
				        break;
				}
			}
        }

        /// <summary>
        /// Emits tags 1 to 6 in order, each as a one-byte header (n &lt;&lt; 3) followed by a
        /// varint. For example, a monster_id of 7 gives 18 07.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
			if(this.id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.id, writer);
			}
			if(this.invader_uid != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.invader_uid, writer);
			}
			if(this.monster_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.monster_id, writer);
			}
			if(this.pos_x != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.pos_x, writer);
			}
			if(this.pos_y != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.pos_y, writer);
			}
			if(this.is_fighted != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_fighted, writer);
			}
        }
    }
	#endregion
}
