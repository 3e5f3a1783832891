/*
 * Defines the guild-related network messages and registers their numeric ids with MsgFactory.
 * Register pairs each message type with an id, and each message constructor shown here stores that
 * same id in MsgId. Each message reads and writes its own protobuf fields by hand through
 * ProtoReader and ProtoWriter, using the field numbers in its ProtoMember attributes. Field
 * numbers a class does not handle are read into a Lua table built by LuaProtoUtility and kept in
 * the extend field. MsgResponseGetGuildData nests a SyncGuildData, which in turn nests a
 * GuildMemberData, so decoding recurses through their Read methods.
 */
namespace game_common.net_msg
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Net;

	/// <summary>
	/// Holds only the registration routine for the message types declared after it in this
	/// namespace.
	/// </summary>
	public class GuildMsg_register
	{
		/// <summary>
		/// Makes one MsgFactory.RegCreator call per type, pairing the type with a numeric id. For
		/// the three message classes whose bodies follow, the id given here equals the value the
		/// constructor assigns to MsgId. A type added here needs an id that matches its own
		/// constructor.
		/// </summary>
		public static void Register()
		{
			// SyncGuildData sets MsgId = 92565835 in its constructor, the same number passed here.
			MsgFactory.RegCreator<SyncGuildData>(92565835);
			MsgFactory.RegCreator<MsgRequestGetGuildData>(1899980488);
			MsgFactory.RegCreator<MsgResponseGetGuildData>(2152251027);
			MsgFactory.RegCreator<SyncGuildMemData>(2476299689);
			MsgFactory.RegCreator<MsgRequestGetGuildMemList>(3235976685);
			MsgFactory.RegCreator<MsgResponseGetGuildMemList>(663257029);
			MsgFactory.RegCreator<MsgRequestGuildApplyData>(373596385);
			MsgFactory.RegCreator<MsgResponseGuildApplyData>(3338899439);
			MsgFactory.RegCreator<MsgRequestGuildEventData>(226045625);
			MsgFactory.RegCreator<MsgResponseGuildEventData>(3695051191);
			MsgFactory.RegCreator<MsgRequestGuildRewardData>(1875016261);
			MsgFactory.RegCreator<MsgResponseGuildRewardData>(2292912237);
			MsgFactory.RegCreator<MsgRequestCreateGuild>(1728953161);
			MsgFactory.RegCreator<MsgResponseCreateGuild>(3291980440);
			MsgFactory.RegCreator<MsgGuildBriefDesc>(1793309359);
			MsgFactory.RegCreator<MsgRequestGetGuildList>(2550427059);
			MsgFactory.RegCreator<MsgResponseGetGuildList>(1769190888);
			MsgFactory.RegCreator<MsgRequestApplyJoinGuild>(2196563056);
			MsgFactory.RegCreator<MsgResponseApplyJoinGuild>(1403767678);
			MsgFactory.RegCreator<MsgRequestAcceptApplyJoinGuild>(2335749925);
			MsgFactory.RegCreator<MsgResponseAcceptApplyJoinGuild>(2016104707);
			MsgFactory.RegCreator<MsgRequestRefuseApplyJoinGuild>(2121355798);
			MsgFactory.RegCreator<MsgResponseRefuseApplyJoinGuild>(2372056112);
			MsgFactory.RegCreator<MsgRequestLeaveGuild>(2403046981);
			MsgFactory.RegCreator<MsgResponseLeaveGuild>(153236263);
			MsgFactory.RegCreator<MsgRquestSetAutoAcceptJoin>(3526193454);
			MsgFactory.RegCreator<MsgResponseSetAutoAcceptJoin>(3729399917);
			MsgFactory.RegCreator<MsgRequestKickOutOfGuild>(3296650908);
			MsgFactory.RegCreator<MsgResponseKickOutOfGuild>(356108690);
			MsgFactory.RegCreator<MsgRequestChangeBillBoard>(1496026729);
			MsgFactory.RegCreator<MsgResponseChangeBillBoard>(3192054849);
			MsgFactory.RegCreator<MsgRequestAssignGuildPlace>(2863072045);
			MsgFactory.RegCreator<MsgResponseAssignGuildPlace>(2683683517);
			MsgFactory.RegCreator<MsgRequestGuildContribute>(85555330);
			MsgFactory.RegCreator<MsgResponseGuildContribute>(3798995626);
			MsgFactory.RegCreator<MsgRequestDissolveGuild>(3179744126);
			MsgFactory.RegCreator<MsgResponseDissolveGuild>(1104147674);
			MsgFactory.RegCreator<MsgRequestUpgradeGuild>(1782528755);
			MsgFactory.RegCreator<MsgResponseUpgradeGuild>(2605245096);
			MsgFactory.RegCreator<MsgRequestUpgradeGuildRoom>(2587592144);
			MsgFactory.RegCreator<MsgResponseUpgradeGuildRoom>(2942911552);
			MsgFactory.RegCreator<MsgRequestDegradeGuildRoom>(2777746203);
			MsgFactory.RegCreator<MsgResponseDegradeGuildRoom>(2428750475);
			MsgFactory.RegCreator<MsgRequestGiveGuildGift>(2364870681);
			MsgFactory.RegCreator<MsgResponseGiveGuildGift>(1891495869);
			MsgFactory.RegCreator<MsgRequestGetGuildGiftInfo>(2965010018);
			MsgFactory.RegCreator<MsgResponseGetGuildGiftInfo>(2246621170);
			MsgFactory.RegCreator<MsgRequestReceiveGuildBonus>(4054945716);
			MsgFactory.RegCreator<MsgResponseReceiveGuildBonus>(25906737);
			MsgFactory.RegCreator<MsgResponseGuildTip>(2795736205);
			MsgFactory.RegCreator<MsgRequestSendGuildMail>(4092389921);
			MsgFactory.RegCreator<MsgResponseSendGuildMail>(262411653);
			MsgFactory.RegCreator<MsgRequestClearApplyer>(2277828698);
			MsgFactory.RegCreator<MsgResponseClearApplyer>(1991454721);
			MsgFactory.RegCreator<MsgRequestChangeMaster>(186689640);
			MsgFactory.RegCreator<MsgResponseChangeMaster>(4200034355);
			MsgFactory.RegCreator<MsgRequestInviteJoinGuid>(4168295922);
			MsgFactory.RegCreator<MsgResponseInviteJoinGuid>(691276540);
			MsgFactory.RegCreator<MsgNoticeInviteJoinGuid>(886567926);
			MsgFactory.RegCreator<MsgRequestGuildBanChat>(1322705472);
			MsgFactory.RegCreator<MsgResponseGuildBanChat>(3215014427);
			MsgFactory.RegCreator<MsgRequestBossRank>(2460017947);
			// BossRank is registered the same way as the request and response types, although its
			// name has no Msg prefix.
			MsgFactory.RegCreator<BossRank>(2799862103);
			MsgFactory.RegCreator<MsgResponseBossRank>(1607778282);
			MsgFactory.RegCreator<MsgRequestBossHp>(3550059246);
			MsgFactory.RegCreator<MsgResponseBossHp>(872094604);
			MsgFactory.RegCreator<MsgRequestBossState>(4186756333);
			MsgFactory.RegCreator<MsgResponseBossState>(872112701);
			MsgFactory.RegCreator<MsgRequestCallGuildBoss>(1619936451);
			MsgFactory.RegCreator<MsgResponseCallGuildBoss>(2630269799);
			MsgFactory.RegCreator<MsgNoticeStartCallGuildBoss>(3781659416);
			MsgFactory.RegCreator<MsgRequestGuildBossCallTimes>(1082300022);
			MsgFactory.RegCreator<MsgResponseGuildBossCallTimes>(3718306584);
			MsgFactory.RegCreator<MsgRequestGuildCptSidesData>(2837966467);
			MsgFactory.RegCreator<MsgResponseGuildCptSidesData>(1495084806);
			MsgFactory.RegCreator<MsgRequestGuildCptScoreTopListData>(1977040889);
			MsgFactory.RegCreator<MsgResponseGuildCptScoreTopListData>(414875965);
			// MergeGuildInfo, PublishItemInfo and GuildPublishTopInfo below are also registered
			// with their own ids, like the request and response messages.
			MsgFactory.RegCreator<MergeGuildInfo>(4043079868);
			MsgFactory.RegCreator<MsgRequestNeedMergeGuildInfo>(120622975);
			MsgFactory.RegCreator<MsgResponseNeedMergeGuildInfo>(2584920593);
			MsgFactory.RegCreator<MsgRequestApplyMergeGuild>(1320796482);
			MsgFactory.RegCreator<MsgNoticeMergeGuild>(3655535328);
			MsgFactory.RegCreator<MsgRequestAgreeMergeGuild>(350195256);
			MsgFactory.RegCreator<MsgResponseMergeGuild>(3581802923);
			MsgFactory.RegCreator<PublishItemInfo>(1350615507);
			MsgFactory.RegCreator<MsgRequestLaunchGuildPublish>(3432923274);
			MsgFactory.RegCreator<MsgResponseLaunchGuildPublish>(1371278820);
			MsgFactory.RegCreator<MsgRequestFinalGuildPublish>(2357339887);
			MsgFactory.RegCreator<MsgResponseFinalGuildPublish>(2092492650);
			MsgFactory.RegCreator<MsgRequestGetGuildPublishList>(3339743333);
			MsgFactory.RegCreator<MsgResponseGetGuildPublishList>(1837571703);
			MsgFactory.RegCreator<MsgRequestGetSelfGuildPublishInfo>(3047587458);
			MsgFactory.RegCreator<MsgResponseGetSelfGuildPublishInfo>(100422039);
			MsgFactory.RegCreator<MsgRequestGetGuildPublishTopList>(1744719129);
			MsgFactory.RegCreator<GuildPublishTopInfo>(852564604);
			MsgFactory.RegCreator<MsgResponseGetGuildPublishTopList>(3981015651);
			MsgFactory.RegCreator<SyncEliteRaceTeamInfo>(3938085666);
			MsgFactory.RegCreator<MsgRequestEliteRaceTeamLeaderSetList>(89346056);
			MsgFactory.RegCreator<MsgResponseEliteRaceTeamLeaderSetList>(2250027428);
			MsgFactory.RegCreator<MsgRequestSetEliteRaceTeamLeader>(2406188175);
			MsgFactory.RegCreator<MsgResponseSetEliteRaceTeamLeader>(98350069);
			MsgFactory.RegCreator<MsgRequestGuildEliteRaceFightInfo>(1696599947);
			MsgFactory.RegCreator<MsgBroadcastGuildEliteRaceFightInfo>(2913006622);
			MsgFactory.RegCreator<SyncEliteRaceTeamMatchInfo>(498001950);
			MsgFactory.RegCreator<MsgRequestEliteRaceTeamTopList>(3287709323);
			MsgFactory.RegCreator<MsgResponseEliteRaceTeamTopList>(820351149);
			MsgFactory.RegCreator<MsgRequestEliteRaceTeamMatch>(2110368485);
			MsgFactory.RegCreator<MsgResponseEliteRaceTeamMatch>(3773556619);
			MsgFactory.RegCreator<MsgRequestDailyTask>(763948992);
			MsgFactory.RegCreator<MsgResponseDailyTask>(3892271376);
			MsgFactory.RegCreator<MsgRequestUpgradeBoss>(2604290281);
			MsgFactory.RegCreator<MsgResponseUpgradeBoss>(939542840);
			MsgFactory.RegCreator<MsgRequestGuildStore>(2317025679);
			MsgFactory.RegCreator<MsgResponseGuildStore>(201499885);
			MsgFactory.RegCreator<MsgRequestClearGuildStore>(1738609591);
			MsgFactory.RegCreator<MsgResponseClearGuildStore>(2160621983);
			MsgFactory.RegCreator<MsgRequestSetAutoClear>(801324466);
			MsgFactory.RegCreator<MsgResponseSetAutoClear>(3736397289);
			MsgFactory.RegCreator<MsgRequestGetFireWood>(3706623146);
			MsgFactory.RegCreator<MsgResponseGetFireWood>(2144636283);
			MsgFactory.RegCreator<MsgRequestAddFireWood>(2002352038);
			MsgFactory.RegCreator<GuildMemberRank>(4240042567);
			MsgFactory.RegCreator<MsgRequestMemberRank>(1551490611);
			// This is the last registration; MsgRequestAddFireWood above is registered without a
			// matching response type in this list.
			MsgFactory.RegCreator<MsgResponseMemberRank>(3663756113);
		}
	}

//    /********************************/
//              消息定义
//    /********************************/

///*****公会数据结构*****/

	[Serializable, ProtoContract(Name = @"SyncGuildData")]
	public class SyncGuildData : Msg
	{

		/// <summary>
		/// Lazily created in the Read default branch to hold fields with numbers this class has no
		/// case for. Read resets it to null first.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// Binds the instance to its registered id. The default branch of Read passes this MsgId to
		/// LuaProtoUtility, so it must be set before Read runs.
		/// </summary>
		public SyncGuildData()
		{
			MsgId = 92565835;
		}

		/// <summary>
		/// Write leaves out this field when it is 0, and Read leaves it at its initial 0 when the
		/// field is absent. Both cases decode to the same value.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_id = default;

		[ProtoMember(2, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string guild_name = "";

		[ProtoMember(3, IsRequired = false, Name = @"guild_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_level = default;

		[ProtoMember(4, IsRequired = false, Name = @"creator_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string creator_name = "";

		[ProtoMember(5, IsRequired = false, Name = @"master_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int master_id = default;

		[ProtoMember(6, IsRequired = false, Name = @"master_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string master_name = "";

		[ProtoMember(7, IsRequired = false, Name = @"bill_board", DataFormat = DataFormat.Default), DefaultValue("")]
		public string bill_board = "";

		[ProtoMember(8, IsRequired = false, Name = @"guild_money", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_money = default;

		[ProtoMember(9, IsRequired = false, Name = @"auto_accept_join", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int auto_accept_join = default;

		[ProtoMember(10, IsRequired = false, Name = @"auto_accept_join_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int auto_accept_join_level = default;

		[ProtoMember(11, IsRequired = false, Name = @"loss_value", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int loss_value = default;

		[ProtoMember(12, IsRequired = false, Name = @"mem_size", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int mem_size = default;

		[ProtoMember(13, IsRequired = false, Name = @"online_mem_size", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int online_mem_size = default;

		/// <summary>
		/// Nested message written as a length-delimited sub-item; when null it is left out of the
		/// output entirely.
		/// </summary>
		[ProtoMember(14, IsRequired = false, Name = @"self_mem_data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public GuildMemberData self_mem_data = default;

		/// <summary>
		/// Repeated unsigned values. Write emits one field-15 entry per element, and Read accepts
		/// both that form and a packed block.
		/// </summary>
		[ProtoMember(15, Name = @"baned_players", DataFormat = DataFormat.TwosComplement)]
		public List<uint> baned_players = new List<uint>();

		[ProtoMember(16, IsRequired = false, Name = @"apprentice_mem_size", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int apprentice_mem_size = default;

		[ProtoMember(17, IsRequired = false, Name = @"wing_room_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int wing_room_level = default;

		[ProtoMember(18, IsRequired = false, Name = @"coffers_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int coffers_level = default;

		[ProtoMember(19, IsRequired = false, Name = @"gift_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int gift_num = default;

		[ProtoMember(20, IsRequired = false, Name = @"main_room_levelup_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int main_room_levelup_time = default;

		[ProtoMember(21, IsRequired = false, Name = @"wing_room_levelup_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int wing_room_levelup_time = default;

		[ProtoMember(22, IsRequired = false, Name = @"coffers_levelup_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int coffers_levelup_time = default;

		[ProtoMember(23, IsRequired = false, Name = @"guild_hunt_war_privileges_live_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_hunt_war_privileges_live_time = default;

		[ProtoMember(24, IsRequired = false, Name = @"shop_room_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int shop_room_level = default;

		[ProtoMember(25, IsRequired = false, Name = @"shop_room_levelup_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int shop_room_levelup_time = default;

		[ProtoMember(26, IsRequired = false, Name = @"prestige", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int prestige = default;

		[ProtoMember(27, IsRequired = false, Name = @"is_auto_clear", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int is_auto_clear = default;

		/// <summary>
		/// Loops over field headers until ReadFieldHeader returns 0 or less, which marks the end of
		/// the current message or sub-item. Each known field number is decoded into its member. Any
		/// other number goes to the Lua extension table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears extension data first, so extra fields from an earlier Read on this instance
			// are not kept.
			this.extend = (null);
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Used only in the unpacked branch of field 15, to remember which field number
				// later headers must match.
				int fieldNumber;
				switch (field)
				{
				case 1:
					guild_id = reader.ReadInt32();
					break;
				case 2:
					guild_name = reader.ReadString();
					break;
				case 3:
					guild_level = reader.ReadInt32();
					break;
				case 4:
					creator_name = reader.ReadString();
					break;
				case 5:
					master_id = reader.ReadInt32();
					break;
				case 6:
					master_name = reader.ReadString();
					break;
				case 7:
					bill_board = reader.ReadString();
					break;
				case 8:
					guild_money = reader.ReadInt32();
					break;
				case 9:
					auto_accept_join = reader.ReadInt32();
					break;
				case 10:
					auto_accept_join_level = reader.ReadInt32();
					break;
				case 11:
					loss_value = reader.ReadInt32();
					break;
				case 12:
					mem_size = reader.ReadInt32();
					break;
				case 13:
					online_mem_size = reader.ReadInt32();
					break;
				case 14:
					{
						// StartSubItem limits the reader to the nested message's length, so the
						// nested Read loop stops at its end. EndSubItem then returns to the outer
						// message. The two calls must stay paired around the nested Read.
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An instance already present is reused, so a second field-14 entry reads
						// into the same object rather than replacing it.
						if (self_mem_data == null)
							self_mem_data = new GuildMemberData();
						self_mem_data.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
					}
					break;
				case 15:
					// WireType.String here means a packed block: one length prefix followed by
					// back-to-back varints. HasSubValue keeps the loop going until the block's
					// bytes are used up.
					if (reader.WireType == ProtoBuf.WireType.String)
					{
						ProtoBuf.SubItemToken subItemToken;
						subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							baned_players.Add(reader.ReadUInt32());
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
					}
					else
					{
						// In unpacked form, each value has its own header. If Write sent [3, 7],
						// two field-15 headers arrive. The loop reads 3, TryReadFieldHeader(15)
						// takes the next header and 7 is read. It stops when the next header has
						// another number, and the outer loop handles that header.
						fieldNumber = reader.FieldNumber;
						do
						{
							baned_players.Add(reader.ReadUInt32());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
					}
					break;
				case 16:
					apprentice_mem_size = reader.ReadInt32();
					break;
				case 17:
					wing_room_level = reader.ReadInt32();
					break;
				case 18:
					coffers_level = reader.ReadInt32();
					break;
				case 19:
					gift_num = reader.ReadInt32();
					break;
				case 20:
					main_room_levelup_time = reader.ReadInt32();
					break;
				case 21:
					wing_room_levelup_time = reader.ReadInt32();
					break;
				case 22:
					coffers_levelup_time = reader.ReadInt32();
					break;
				case 23:
					guild_hunt_war_privileges_live_time = reader.ReadInt32();
					break;
				case 24:
					shop_room_level = reader.ReadInt32();
					break;
				case 25:
					shop_room_levelup_time = reader.ReadInt32();
					break;
				case 26:
					prestige = reader.ReadInt32();
					break;
				case 27:
					is_auto_clear = reader.ReadInt32();
					break;
				// Handles field numbers with no case above instead of dropping them.
				default:
					{
						// Uses the shared Lua environment from LuaManager.Instance, so this branch
						// depends on that environment being available when an unknown field
						// arrives.
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						// Creates the table only on the first unknown field, keyed by MsgId. Later
						// unknown fields in the same Read are added to the same table.
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						// The field header has already been read, so its number is passed along
						// for LuaProtoUtility to read the value that follows.
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes the fields in ascending number order. Each scalar is written only when it differs
		/// from its default of 0 or the empty string. The extend table is not written here, so
		/// fields that reached it on Read are not included in the output.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
            // Int fields use the Variant wire type, matching ReadInt32 on the read side.
            if (this.guild_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(guild_id, writer);
            }
            // Compares with "" instead of checking for null; an empty name is left out, just as 0
            // is for the ints.
            if (this.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (this.guild_level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(guild_level, writer);
            }
            if (this.creator_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(creator_name, writer);
            }
            if (this.master_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
            }
            if (this.master_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(master_name, writer);
            }
            if (this.bill_board != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(bill_board, writer);
            }
            if (this.guild_money != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(guild_money, writer);
            }
            if (this.auto_accept_join != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join, writer);
            }
            if (this.auto_accept_join_level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join_level, writer);
            }
            if (this.loss_value != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(loss_value, writer);
            }
            if (this.mem_size != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(mem_size, writer);
            }
            if (this.online_mem_size != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(online_mem_size, writer);
            }
            if (this.self_mem_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
                // StartSubItem takes the nested object and returns a token. EndSubItem with that
                // token closes the length-delimited block, so the nested Write must happen between
                // them.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(self_mem_data, writer);
                self_mem_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Writes each element under its own header, which is the unpacked form that the else
            // branch of the field-15 read handles. An empty list writes nothing.
            if (this.baned_players != null)
                foreach (var elm in baned_players)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(elm, writer);
                }
            if (this.apprentice_mem_size != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(apprentice_mem_size, writer);
            }
            if (this.wing_room_level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(wing_room_level, writer);
            }
            if (this.coffers_level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(coffers_level, writer);
            }
            if (this.gift_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(gift_num, writer);
            }
            if (this.main_room_levelup_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(main_room_levelup_time, writer);
            }
            if (this.wing_room_levelup_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(wing_room_levelup_time, writer);
            }
            if (this.coffers_levelup_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(coffers_levelup_time, writer);
            }
            if (this.guild_hunt_war_privileges_live_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(guild_hunt_war_privileges_live_time, writer);
            }
            if (this.shop_room_level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(shop_room_level, writer);
            }
            if (this.shop_room_levelup_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(shop_room_levelup_time, writer);
            }
            if (this.prestige != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(prestige, writer);
            }
            // Last numbered field. A new field would need both a case in Read and a block here
            // with the same number and wire type.
            if (this.is_auto_clear != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(is_auto_clear, writer);
            }
        }
	}

	/// <summary>
	/// Request with no fields; only the message id identifies it.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestGetGuildData")]
	public class MsgRequestGetGuildData : Msg
	{

		/// <summary>
		/// Declared as in the other messages, but this class's Read and Write never touch it.
		/// </summary>
		public XLua.LuaTable extend;

		/// <summary>
		/// Sets the id that Register pairs with this type.
		/// </summary>
		public MsgRequestGetGuildData()
		{
			MsgId = 1899980488;
		}

        /// <summary>
        /// Empty body: no fields are read and extend stays as it was.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        /// <summary>
        /// Empty body: the message is sent with no field data.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
	}

	/// <summary>
	/// Reply carrying the guild snapshot plus a result code.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseGetGuildData")]
	public class MsgResponseGetGuildData : Msg
	{

		/// <summary>
		/// Holds fields with numbers other than 1 and 2 that this reply receives, as in
		/// SyncGuildData.
		/// </summary>
		public XLua.LuaTable extend;

		public MsgResponseGetGuildData()
		{
			MsgId = 2152251027;
		}

		/// <summary>
		/// Nested SyncGuildData written as a sub-item; null means the field is left out.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"sync_guild_data", DataFormat = DataFormat.Default), DefaultValue(null)]
		public SyncGuildData sync_guild_data = default;

		/// <summary>
		/// Int status code. Write leaves out 0, so a reader that finds no field 2 keeps result at
		/// 0.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int result = default;

		/// <summary>
		/// Same loop as in SyncGuildData, with cases only for fields 1 and 2.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resets only this message's extension table. The nested SyncGuildData resets its own
			// table in its own Read.
			this.extend = (null);
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					{
						// The sub-item bounds make SyncGuildData.Read stop at the end of its bytes
						// rather than consuming field 2 of this outer message.
						ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing sync_guild_data instance is read into again, not replaced.
						if (sync_guild_data == null)
							sync_guild_data = new SyncGuildData();
						sync_guild_data.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
					}
					break;
				case 2:
					result = reader.ReadInt32();
					break;
				// Unknown fields use this message's MsgId when the Lua table is created, not the
				// nested message's id.
				default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Writes the nested snapshot before the result code, in field-number order.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
            // Header, StartSubItem, nested Write and EndSubItem must stay in this order so the
            // length prefix covers exactly the nested fields.
            if (this.sync_guild_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sync_guild_data, writer);
                sync_guild_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // A 0 result is not written, so the reader gets its default of 0 in both cases.
            if (this.result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
	}
}
