/*
 * Carries a guild's state as one protobuf message and moves it between this object and the wire
 * through hand-written Read and Write methods built on ProtoReader and ProtoWriter. Read loops
 * over field headers and dispatches on the field number. Scalars overwrite their field, repeated
 * sub-messages refill their list, single sub-messages merge into an existing or new instance, and
 * integer lists accept both packed and unpacked encodings. Any field number without a case is
 * passed to Lua helpers and kept in the extend table. Write emits fields in ascending number
 * order, skips scalars equal to their initial values and writes each list element under its own
 * header; the ProtoMember numbers, the Read cases and the Write headers must stay identical for
 * data to round-trip.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Serializable permits .NET serialization of the public fields. The ProtoContract and
    /// ProtoMember attributes repeat the field numbers that Read and Write hard-code, so a
    /// renumbered field has to change in the attribute, in the Read case and in the Write header
    /// together.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildData")]
    public class GuildData : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// MsgId is set during construction, before any Read can run. This matters because the
        /// default branch of Read passes MsgId to the Lua helpers to create and fill the extend
        /// table for this message type.
        /// </summary>
        public GuildData() { MsgId = 0xF457D87E; }

        /// <summary>
        /// Collects, as a Lua table, every field the switch in Read has no case for. It has no
        /// ProtoMember attribute, stays null until the first such field appears, and is reset to
        /// null at the start of every Read.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// TwosComplement encodes the int as a plain varint. A guild_id of 5 goes out as header
        /// 0x08 followed by 0x05, while any negative value is sign-extended to 64 bits and takes
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guild_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_id = default(int);

        /// <summary>
        /// Strings use the length-delimited wire type. Because the initial value is the empty
        /// string and Write skips an empty string, a reader that finds no field 2 keeps its own
        /// initial empty string.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";

        /// <summary>
        /// Starts at 1 rather than 0, and Write compares against 1. A level of 1 therefore costs no
        /// bytes, while a level of 0 is sent explicitly; the DefaultValue(1) attribute, this
        /// initializer and that comparison must agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"guild_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(1)]
        public int guild_level = 1;

        /// <summary>
        /// Repeated sub-messages carry no DefaultValue. Each element is written as its own field-4
        /// entry, and Read rebuilds the list from a run of consecutive entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildMemberData> members = new global::System.Collections.Generic.List<GuildMemberData>();

        [global::ProtoBuf.ProtoMember(5, Name = @"applyers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildApplyData> applyers = new global::System.Collections.Generic.List<GuildApplyData>();

        [global::ProtoBuf.ProtoMember(6, Name = @"events", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildEventData> events = new global::System.Collections.Generic.List<GuildEventData>();

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"creator_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string creator_name = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int master_id = default(int);

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"master_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string master_name = "";

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"auto_accept_join", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int auto_accept_join = default(int);

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"bill_board", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string bill_board = "";

        /// <summary>
        /// This is the only unsigned scalar in the message. It is read with ReadUInt32 and written
        /// with WriteUInt32, so any value up to uint.MaxValue fits in a varint of at most five
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"create_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(uint))]
        public uint create_time = default(uint);

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"guild_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_money = default(int);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"auto_accept_join_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int auto_accept_join_level = default(int);

        /// <summary>
        /// Field 15 is the highest number whose header fits in one byte, because 15&lt;&lt;3 is
        /// 120, which is below 128. From field 16 on, every header takes two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"repair_warning_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int repair_warning_times = default(int);

        /// <summary>
        /// A list of plain ints. Write sends one varint entry per element, while Read also accepts
        /// the packed form, where all values share a single length-delimited entry.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, Name = @"baned_players", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> baned_players = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// A single sub-message that stays null until field 17 is read. Write emits nothing for it
        /// while it is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"guild_invate_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public game_common.net_msg.GuildInvadeData guild_invate_data = null;

        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"kick_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int kick_num = default(int);

        [global::ProtoBuf.ProtoMember(19, Name = @"act_reward_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRewardItemInfo> act_reward_records = new global::System.Collections.Generic.List<GuildRewardItemInfo>();

        /// <summary>
        /// Follows the same rule as field 17: created by Read only when field 20 arrives, and
        /// written only when it is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"guild_boss", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public GuildBossData guild_boss = null;

        [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"loss_value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int loss_value = default(int);

        [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"daily_book_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_book_num = default(int);

        [global::ProtoBuf.ProtoMember(23, Name = @"gifts_record", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildGiftInfo> gifts_record = new global::System.Collections.Generic.List<GuildGiftInfo>();

        /// <summary>
        /// Like guild_level, starts at 1 and is compared with 1 in Write. The four level fields
        /// (guild, wing room, coffers and shop room) all share this rule.
        /// </summary>
        [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"wing_room_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(1)]
        public int wing_room_level = 1;

        [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"coffers_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(1)]
        public int coffers_level = 1;

        [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"gift_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int gift_num = default(int);

        [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"main_room_levelup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int main_room_levelup_time = default(int);

        [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"wing_room_levelup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int wing_room_levelup_time = default(int);

        [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"coffers_levelup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int coffers_levelup_time = default(int);

        [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name = @"guild_hunt_war_privileges_live_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_hunt_war_privileges_live_time = default(int);

        [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name = @"daily_task_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_task_index = default(int);

        [global::ProtoBuf.ProtoMember(32, Name = @"daily_task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildDailyTask> daily_task_list = new global::System.Collections.Generic.List<GuildDailyTask>();

        [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name = @"shop_room_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(1)]
        public int shop_room_level = 1;

        [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"shop_room_levelup_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int shop_room_levelup_time = default(int);

        [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"answer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string answer = "";

        [global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"answer_start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int answer_start_time = default(int);

        [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name = @"answer_winer", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string answer_winer = "";

        [global::ProtoBuf.ProtoMember(38, Name = @"guild_rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildRank> guild_rank_list = new global::System.Collections.Generic.List<GuildRank>();

        [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name = @"guild_contest_win_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_contest_win_cnt = default(int);

        /// <summary>
        /// Numbered 41, directly after 39. A field 40 arriving in a stream has no case in Read, so
        /// it goes to the Lua extend table like any other unknown number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name = @"guild_manor_line", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_manor_line = default(int);

        [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name = @"guild_manor_scene_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_manor_scene_id = default(int);

        [global::ProtoBuf.ProtoMember(43, Name = @"manor_part_in_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> manor_part_in_list = new global::System.Collections.Generic.List<int>();

        [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name = @"max_store_cell_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int max_store_cell_id = default(int);

        [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name = @"store_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int store_item_num = default(int);

        [global::ProtoBuf.ProtoMember(46, Name = @"store_cell_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildStoreCell> store_cell_list = new global::System.Collections.Generic.List<GuildStoreCell>();

        [global::ProtoBuf.ProtoMember(47, Name = @"store_log_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildStoreLog> store_log_list = new global::System.Collections.Generic.List<GuildStoreLog>();

        [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name = @"store_equip_data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string store_equip_data = "";

        [global::ProtoBuf.ProtoMember(49, IsRequired = false, Name = @"prestige", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int prestige = default(int);

        [global::ProtoBuf.ProtoMember(50, Name = @"carnival_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildCarnivalState> carnival_list = new global::System.Collections.Generic.List<GuildCarnivalState>();

        /// <summary>
        /// Handled exactly like guild_boss. Read merges into an existing instance or creates one,
        /// and Write sends the object only when it is non-null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name = @"new_guild_boss", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue(null)]
        public NewGuildBossData new_guild_boss = null;

        [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name = @"is_auto_clear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int is_auto_clear = default(int);

        /// <summary>
        /// The last and highest-numbered field. Like the other int lists, Read accepts it packed or
        /// unpacked, and Write sends one entry per value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(53, Name = @"red_packet_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> red_packet_list = new global::System.Collections.Generic.List<int>();

        /// <summary>
        /// 读取二进制流协议
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first means unknown fields from an earlier Read of this object are
            // dropped. Fields that have a case keep their old values unless the stream carries
            // them again.
            extend = null;
            int field;
            // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
            // sub-item when this object is nested, and that ends the loop. A positive result is
            // the field number, and the wire type is left in reader.WireType.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Each case must consume the whole value of its field, because the next pass of
                // the loop expects the reader to sit on a field header.
                switch (field)
                {
                    case 1:
                        // A repeated scalar simply overwrites the field, so the last value in the
                        // stream wins.
                        guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        // ReadString replaces the field. An entry of length 0 yields the empty
                        // string, which is the same value Write leaves out.
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        // Assigned only when field 3 is present. If it is absent, the field keeps
                        // whatever it held, which is 1 on a new object.
                        guild_level = reader.ReadInt32();
                        break;
                    case 4:
                        // The field number is saved so that TryReadFieldHeader can keep consuming
                        // consecutive field-4 entries inside this case, instead of returning to
                        // the outer loop for each member.
                        int num4 = reader.FieldNumber;
                        // Entries left from an earlier use of this object are discarded before the
                        // run is read.
                        this.members.Clear();
                        // A do-while loop is used because the outer loop has already read the
                        // header of the first entry.
                        do
                        {
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to that many bytes. As a result, temp.Read stops at the element's
                            // end when its own ReadFieldHeader returns 0.
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new object is created for each entry, so list elements never share
                            // state with one another.
                            GuildMemberData temp = new GuildMemberData();
                            temp.Read(reader);
                            this.members.Add(temp);
                            // EndSubItem closes the element and restores the outer message's
                            // bounds. Without it, the outer loop would keep reading inside the
                            // limit set for the element.
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num4));
                        break;
                    case 5:
                        // Uses the same run-reading pattern as members, this time for field 5.
                        int num5 = reader.FieldNumber;
                        // The list is cleared only when field 5 appears. A stream without applyers
                        // leaves entries from an earlier Read in place.
                        this.applyers.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildApplyData temp = new GuildApplyData();
                            temp.Read(reader);
                            this.applyers.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num5));
                        break;
                    case 6:
                        // Event entries are read the same way. Each one is a length-delimited
                        // sub-message that GuildEventData.Read decodes inside the bounds set by
                        // StartSubItem.
                        int num6 = reader.FieldNumber;
                        this.events.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildEventData temp = new GuildEventData();
                            temp.Read(reader);
                            this.events.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num6));
                        break;
                    case 7:
                        creator_name = reader.ReadString();
                        break;
                    case 8:
                        master_id = reader.ReadInt32();
                        break;
                    case 9:
                        master_name = reader.ReadString();
                        break;
                    case 10:
                        auto_accept_join = reader.ReadInt32();
                        break;
                    case 11:
                        bill_board = reader.ReadString();
                        break;
                    case 12:
                        // Read as unsigned to match WriteUInt32 in Write, so large values are not
                        // narrowed through a signed int.
                        create_time = reader.ReadUInt32();
                        break;
                    case 13:
                        // A negative amount arrives as a sign-extended ten-byte varint, and
                        // ReadInt32 narrows it back to the same int.
                        guild_money = reader.ReadInt32();
                        break;
                    case 14:
                        auto_accept_join_level = reader.ReadInt32();
                        break;
                    case 15:
                        repair_warning_times = reader.ReadInt32();
                        break;
                    case 16:
                        // A list of ints may arrive in two forms. Packed is one length-delimited
                        // entry holding back-to-back varints; unpacked is one varint entry per
                        // value. The wire type of the current header tells which form this is.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            // The packed block is bracketed like a sub-message, so its length
                            // prefix bounds the values that follow.
                            global::ProtoBuf.SubItemToken to = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // HasSubValue reports whether bytes remain in the packed block. With 7
                            // and 9 packed, the block holds 0x07 0x09: two passes add both values,
                            // and the third check finds the block used up.
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                baned_players.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(to, reader);
                        }
                        else
                        {
                            // This is the unpacked form, which is the form Write produces. Each
                            // value has its own header, and the field number is kept so
                            // consecutive entries can be taken in one run.
                            int num16 = reader.FieldNumber;
                            // Field 16 with the varint wire type is 16<<3 = 128, encoded as the
                            // two bytes 0x80 0x01. The do-while takes one value per adjacent
                            // header of that kind.
                            do baned_players.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(num16));
                        }
                        break;
                    case 17:
                        {
                            // A single nested message is bracketed by its length prefix, like a
                            // list element, so the nested Read cannot run past its own bytes.
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // If the object already exists, its Read runs on it again. Fields
                            // missing from this entry keep their values, and a second field-17
                            // entry merges into the first instead of replacing it.
                            if (this.guild_invate_data == null)
                                this.guild_invate_data = new game_common.net_msg.GuildInvadeData();
                            this.guild_invate_data.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        break;
                    case 18:
                        kick_num = reader.ReadInt32();
                        break;
                    case 19:
                        // The run is read as for members. Because the list is cleared only when
                        // field 19 appears, rewards from an earlier Read remain when the stream
                        // lacks this field.
                        int num19 = reader.FieldNumber;
                        this.act_reward_records.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildRewardItemInfo temp = new GuildRewardItemInfo();
                            temp.Read(reader);
                            this.act_reward_records.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num19));
                        break;
                    case 20:
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // The boss object is created only when field 20 arrives. Otherwise it
                            // stays null, or keeps the instance left by an earlier Read, which is
                            // then merged into.
                            if (this.guild_boss == null)
                                this.guild_boss = new GuildBossData();
                            this.guild_boss.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        break;
                    case 21:
                        loss_value = reader.ReadInt32();
                        break;
                    case 22:
                        daily_book_num = reader.ReadInt32();
                        break;
                    case 23:
                        // Gift records are rebuilt from the consecutive run of field-23 entries
                        // that starts at this header.
                        int num23 = reader.FieldNumber;
                        this.gifts_record.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildGiftInfo temp = new GuildGiftInfo();
                            temp.Read(reader);
                            this.gifts_record.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num23));
                        break;
                    case 24:
                        wing_room_level = reader.ReadInt32();
                        break;
                    case 25:
                        coffers_level = reader.ReadInt32();
                        break;
                    case 26:
                        gift_num = reader.ReadInt32();
                        break;
                    case 27:
                        main_room_levelup_time = reader.ReadInt32();
                        break;
                    case 28:
                        wing_room_levelup_time = reader.ReadInt32();
                        break;
                    case 29:
                        coffers_levelup_time = reader.ReadInt32();
                        break;
                    case 30:
                        guild_hunt_war_privileges_live_time = reader.ReadInt32();
                        break;
                    case 31:
                        daily_task_index = reader.ReadInt32();
                        break;
                    case 32:
                        // Daily tasks follow the same pattern. Each entry is decoded by
                        // GuildDailyTask.Read within its own length limit, then added in stream
                        // order.
                        int num32 = reader.FieldNumber;
                        this.daily_task_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildDailyTask temp = new GuildDailyTask();
                            temp.Read(reader);
                            this.daily_task_list.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num32));
                        break;
                    case 33:
                        shop_room_level = reader.ReadInt32();
                        break;
                    case 34:
                        shop_room_levelup_time = reader.ReadInt32();
                        break;
                    case 35:
                        answer = reader.ReadString();
                        break;
                    case 36:
                        answer_start_time = reader.ReadInt32();
                        break;
                    case 37:
                        answer_winer = reader.ReadString();
                        break;
                    case 38:
                        // Rank entries are added in the order they appear, so the list keeps the
                        // sender's ordering.
                        int num38 = reader.FieldNumber;
                        this.guild_rank_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildRank temp = new GuildRank();
                            temp.Read(reader);
                            this.guild_rank_list.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num38));
                        break;
                    case 39:
                        guild_contest_win_cnt = reader.ReadInt32();
                        break;
                    case 41:
                        // This case covers field 41. A field 40 has no case and reaches the
                        // default branch.
                        guild_manor_line = reader.ReadInt32();
                        break;
                    case 42:
                        guild_manor_scene_id = reader.ReadInt32();
                        break;
                    case 43:
                        // Uses the same packed-or-unpacked handling as field 16. The wire type of
                        // the current header selects the branch.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken to = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                manor_part_in_list.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(to, reader);
                        }
                        else
                        {
                            // In the unpacked branch, each adjacent field-43 header yields one
                            // more list value.
                            int num43 = reader.FieldNumber;
                            do manor_part_in_list.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(num43));
                        }
                        break;
                    case 44:
                        max_store_cell_id = reader.ReadInt32();
                        break;
                    case 45:
                        store_item_num = reader.ReadInt32();
                        break;
                    case 46:
                        // Store cells are rebuilt from the run of field-46 entries.
                        int num46 = reader.FieldNumber;
                        this.store_cell_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildStoreCell temp = new GuildStoreCell();
                            temp.Read(reader);
                            this.store_cell_list.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num46));
                        break;
                    case 47:
                        // Store log entries use the same pattern, with one GuildStoreLog decoded
                        // per length-delimited entry.
                        int num47 = reader.FieldNumber;
                        this.store_log_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildStoreLog temp = new GuildStoreLog();
                            temp.Read(reader);
                            this.store_log_list.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num47));
                        break;
                    case 48:
                        // The string is taken as it arrives. Read imposes no format on it, and
                        // Write sends it back unchanged unless it is empty.
                        store_equip_data = reader.ReadString();
                        break;
                    case 49:
                        prestige = reader.ReadInt32();
                        break;
                    case 50:
                        // Carnival states are rebuilt in stream order from the run of field-50
                        // entries.
                        int num50 = reader.FieldNumber;
                        this.carnival_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            GuildCarnivalState temp = new GuildCarnivalState();
                            temp.Read(reader);
                            this.carnival_list.Add(temp);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        while (reader.TryReadFieldHeader(num50));
                        break;
                    case 51:
                        {
                            ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Like guild_boss, an existing instance is reused, so repeated
                            // field-51 entries merge into one object.
                            if (this.new_guild_boss == null)
                                this.new_guild_boss = new NewGuildBossData();
                            this.new_guild_boss.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        }
                        break;
                    case 52:
                        is_auto_clear = reader.ReadInt32();
                        break;
                    case 53:
                        // Uses the same two-form handling as fields 16 and 43, applied to
                        // red_packet_list.
                        if (reader.WireType == global::ProtoBuf.WireType.String)
                        {
                            global::ProtoBuf.SubItemToken to = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                                red_packet_list.Add(reader.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(to, reader);
                        }
                        else
                        {
                            int num53 = reader.FieldNumber;
                            do red_packet_list.Add(reader.ReadInt32()); while (reader.TryReadFieldHeader(num53));
                        }
                        break;
                    // Any field number with no case here, including 40 and anything above 53, is
                    // handed to the Lua helpers together with this message's id and the field
                    // number.
                    default:
                        // The Lua environment is reached through the LuaManager singleton.
                        // Decoding a message with unknown fields therefore depends on that
                        // environment existing.
                        XLua.LuaEnv l = LuaManager.Instance.LuaEnv;
                        // The table is created only on the first unknown field. Messages with no
                        // unknown fields leave extend null.
                        if (extend == null)
                        {
                            // The table is created with MsgId, which ties it to this message type.
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        }
                        // ReadFieldItem receives the reader positioned just after the field
                        // header, along with the target table, MsgId and the field number.
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, this.MsgId, field);
                        break;

                }
            }
        }

        /// <summary>
        /// 写二进制流协议
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Scalars are written only when they differ from their initializer. A guild_id of 0
            // emits nothing, while 42 emits header 0x08 followed by 0x2A.
            if (guild_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_id, writer);
            }
            // Empty strings are skipped the same way. A non-empty name goes out as header 0x12
            // (field 2, length-delimited), then a length varint and the string's UTF-8 bytes.
            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            // The comparison is with 1, the initial level, so a reader starting from a new object
            // fills the gap with the same value.
            if (guild_level != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_level, writer);
            }
            // A null list is skipped. An empty list writes nothing either, so the receiver cannot
            // tell an empty list from one that was never sent.
            if (members != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildMemberData> l_members = members;
                foreach (GuildMemberData item in l_members)
                {
                    // Each element gets its own header with the String wire type, which matches
                    // the run-reading loop in Read. Field 4 with that wire type gives the header
                    // byte 0x22.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the element so the writer can emit its
                    // length prefix. Every StartSubItem must be paired with its own EndSubItem, in
                    // order, before the next header is written.
                    global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
                }
            }
            if (applyers != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildApplyData> l_memberss = applyers;
                foreach (GuildApplyData item in l_memberss)
                {
                    // Applicant entries are written as field 5, one length-delimited entry per
                    // list element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
                }
            }
            if (events != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildEventData> l_memberss = events;
                foreach (GuildEventData item in l_memberss)
                {
                    // Event entries follow the same scheme under field 6.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken2 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken2, writer);
                }
            }
            if (creator_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(creator_name, writer);
            }
            if (master_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
            }
            if (master_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(master_name, writer);
            }
            if (auto_accept_join != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join, writer);
            }
            if (bill_board != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(bill_board, writer);
            }
            if (create_time != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                // WriteUInt32 keeps the value unsigned, matching ReadUInt32 on the reading side.
                global::ProtoBuf.ProtoWriter.WriteUInt32(create_time, writer);
            }
            // A negative amount is not skipped and costs ten bytes as a sign-extended varint after
            // the header.
            if (guild_money != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_money, writer);
            }
            if (auto_accept_join_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join_level, writer);
            }
            if (repair_warning_times != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(repair_warning_times, writer);
            }
            if (baned_players != null)
            {
                global::System.Collections.Generic.List<int> l_memberss = baned_players;
                foreach (int item in l_memberss)
                {
                    // The list is written unpacked, with one Variant entry per value, and Read
                    // accepts both this form and the packed one. Values 7 and 9 become 0x80 0x01
                    // 0x07 0x80 0x01 0x09.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            // Unlike the scalars, this has no comparison with a default. Any non-null object is
            // written, and one whose own Write emits nothing still costs the header and a zero
            // length prefix.
            if (guild_invate_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken16 = global::ProtoBuf.ProtoWriter.StartSubItem(guild_invate_data, writer);
                guild_invate_data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken16, writer);
            }
            if (kick_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(kick_num, writer);
            }
            if (act_reward_records != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildRewardItemInfo> l_memberss = act_reward_records;
                foreach (GuildRewardItemInfo item in l_memberss)
                {
                    // Reward records are written under field 19, each as its own length-delimited
                    // entry.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken10 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken10, writer);
                }
            }
            // The boss data is sent whenever the object exists, using the same bracketing as the
            // other nested messages.
            if (guild_boss != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken19 = global::ProtoBuf.ProtoWriter.StartSubItem(guild_boss, writer);
                guild_boss.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken19, writer);
            }
            if (loss_value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(loss_value, writer);
            }
            if (daily_book_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(daily_book_num, writer);
            }
            if (gifts_record != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildGiftInfo> l_memberss = gifts_record;
                foreach (GuildGiftInfo item in l_memberss)
                {
                    // Gift records use field 23. This is above 15, so each header takes two bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken8 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken8, writer);
                }
            }
            // The room levels are compared with 1, their initial value, rather than with 0.
            if (wing_room_level != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(wing_room_level, writer);
            }
            if (coffers_level != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(coffers_level, writer);
            }
            if (gift_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(gift_num, writer);
            }
            if (main_room_levelup_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(main_room_levelup_time, writer);
            }
            if (wing_room_levelup_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(wing_room_levelup_time, writer);
            }
            if (coffers_levelup_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(coffers_levelup_time, writer);
            }
            if (guild_hunt_war_privileges_live_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_hunt_war_privileges_live_time, writer);
            }
            if (daily_task_index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(daily_task_index, writer);
            }
            if (daily_task_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildDailyTask> l_memberss = daily_task_list;
                foreach (GuildDailyTask item in l_memberss)
                {
                    // Each daily task is written as a field-32 entry that GuildDailyTask.Write
                    // fills between the sub-item brackets.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken21 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken21, writer);
                }
            }
            if (shop_room_level != 1)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(shop_room_level, writer);
            }
            if (shop_room_levelup_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(shop_room_levelup_time, writer);
            }
            // The answer text is sent only when it is non-empty, in the same way as the other
            // strings.
            if (answer != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(35, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(answer, writer);
            }
            if (answer_start_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(36, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(answer_start_time, writer);
            }
            if (answer_winer != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(37, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(answer_winer, writer);
            }
            if (guild_rank_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildRank> l_memberss = guild_rank_list;
                foreach (GuildRank item in l_memberss)
                {
                    // Rank entries are written in list order, which is the order Read will
                    // rebuild.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken19 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken19, writer);
                }
            }
            if (guild_contest_win_cnt != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(39, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_contest_win_cnt, writer);
            }
            // Field 41 follows field 39 directly in the output.
            if (guild_manor_line != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(41, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_manor_line, writer);
            }
            if (guild_manor_scene_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(42, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_manor_scene_id, writer);
            }
            if (manor_part_in_list != null)
            {
                global::System.Collections.Generic.List<int> l_memberss = manor_part_in_list;
                foreach (int item in l_memberss)
                {
                    // The list is written unpacked like baned_players, under header 43<<3 = 344,
                    // encoded as 0xD8 0x02.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(43, ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
            if (max_store_cell_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(44, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(max_store_cell_id, writer);
            }
            if (store_item_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(45, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(store_item_num, writer);
            }
            if (store_cell_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildStoreCell> l_memberss = store_cell_list;
                foreach (GuildStoreCell item in l_memberss)
                {
                    // Store cells go out as field 46, one sub-message per element.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(46, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken17 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken17, writer);
                }
            }
            if (store_log_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildStoreLog> l_memberss = store_log_list;
                foreach (GuildStoreLog item in l_memberss)
                {
                    // Store log entries go out as field 47 in the same way.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(47, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken15 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken15, writer);
                }
            }
            // Sent as a plain length-delimited string only when it is non-empty.
            if (store_equip_data != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(48, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(store_equip_data, writer);
            }
            if (prestige != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(49, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(prestige, writer);
            }
            if (carnival_list != null)
            {
                global::System.Collections.Generic.List<game_common.net_msg.GuildCarnivalState> l_memberss = carnival_list;
                foreach (GuildCarnivalState item in l_memberss)
                {
                    // Carnival states are written as field-50 entries, in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(50, ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken subItemToken12 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken12, writer);
                }
            }
            // The newer boss data is written only when it is non-null, and Read creates it only
            // when field 51 arrives.
            if (new_guild_boss != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken subItemToken50 = global::ProtoBuf.ProtoWriter.StartSubItem(new_guild_boss, writer);
                new_guild_boss.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItemToken50, writer);
            }
            // Skipped when 0, so a reader starting from a new object sees 0 in either case.
            if (is_auto_clear != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(52, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_auto_clear, writer);
            }
            // This is the last field written, so it closes the message.
            if (red_packet_list != null)
            {
                global::System.Collections.Generic.List<int> l_memberss = red_packet_list;
                foreach (int item in l_memberss)
                {
                    // Each value gets header 53<<3 = 424, encoded as 0xA8 0x03, so every red
                    // packet entry costs at least three bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
    }
}
