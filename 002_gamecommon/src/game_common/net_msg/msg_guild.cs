/*
 * Defines guild network messages as Msg subclasses that encode and decode themselves one field at
 * a time with protobuf-net's ProtoReader and ProtoWriter. Each constructor stamps a fixed MsgId,
 * and no two classes here share one. Write emits only the fields that differ from their zero or
 * empty default, in ascending field-number order. Every Read that parses fields loops over field
 * headers until the message ends, stores known field numbers in typed fields, and passes every
 * other number to LuaProtoUtility, which collects them in a lazily created Lua table named extend
 * using the shared LuaManager environment. List responses read repeated length-delimited
 * sub-messages by handing each element to that element type's own Read, and SyncGuildMemData is
 * the element type of the member-list response.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using XLua;

    /// <summary>
    /// One guild member's record, sent either on its own or as an element of
    /// MsgResponseGetGuildMemList.sync_mems. Field numbers run 1 to 17, then 23 to 26, then 29. An
    /// incoming field numbered 18 to 22, 27 or 28 has no C# field and is stored in extend instead.
    /// </summary>
    [Serializable, ProtoContract(Name="SyncGuildMemData")]
    public class SyncGuildMemData : Msg
    {
        /// <summary>
        /// Holds the incoming fields this class does not map. It stays null until Read meets such a
        /// field and is reset at the start of every Read, so it only reflects the last message
        /// read. Write never emits it, so these fields are not sent back out.
        /// </summary>
        public LuaTable extend;
        /// <summary>
        /// player_id is unsigned and goes through ReadUInt32 and WriteUInt32 as a varint. The 0L
        /// default matches Write, which skips a zero id.
        /// </summary>
        [DefaultValue(0L), ProtoMember(1, IsRequired=false, Name="player_id", DataFormat=DataFormat.TwosComplement)]
        public uint player_id;
        /// <summary>
        /// Starts as "" so that a name that was never set compares equal to "" in Write and is left
        /// off the wire instead of being sent as an empty string.
        /// </summary>
        [ProtoMember(2, IsRequired=false, Name="name", DataFormat=DataFormat.Default), DefaultValue("")]
        public string name = "";
        [ProtoMember(3, IsRequired=false, Name="level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int level;
        [DefaultValue(0), ProtoMember(4, IsRequired=false, Name="career", DataFormat=DataFormat.TwosComplement)]
        public int career;
        [DefaultValue(0), ProtoMember(5, IsRequired=false, Name="guild_place", DataFormat=DataFormat.TwosComplement)]
        public int guild_place;
        [DefaultValue(0), ProtoMember(6, IsRequired=false, Name="join_guild_time", DataFormat=DataFormat.TwosComplement)]
        public int join_guild_time;
        [ProtoMember(7, IsRequired=false, Name="contribution", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int contribution;
        [DefaultValue(0), ProtoMember(8, IsRequired=false, Name="week_contribution", DataFormat=DataFormat.TwosComplement)]
        public int week_contribution;
        [ProtoMember(9, IsRequired=false, Name="total_contribution", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int total_contribution;
        [ProtoMember(10, IsRequired=false, Name="model_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int model_id;
        [ProtoMember(11, IsRequired=false, Name="weekly_guild_act", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int weekly_guild_act;
        [ProtoMember(12, IsRequired=false, Name="boat_help_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int boat_help_time;
        [DefaultValue(0), ProtoMember(13, IsRequired=false, Name="red_packet_uid", DataFormat=DataFormat.TwosComplement)]
        public int red_packet_uid;
        [ProtoMember(14, IsRequired=false, Name="red_packet_uid_time", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int red_packet_uid_time;
        [DefaultValue(0), ProtoMember(15, IsRequired=false, Name="get_gift_num", DataFormat=DataFormat.TwosComplement)]
        public int get_gift_num;
        /// <summary>
        /// Apart from player_id, this is the only unsigned field in the class, and it uses the same
        /// UInt32 read and write calls. Hex and decimal field numbers are the same numbers on the
        /// wire: 0x10 is field 16.
        /// </summary>
        [DefaultValue(0L), ProtoMember(0x10, IsRequired=false, Name="last_logout_time", DataFormat=DataFormat.TwosComplement)]
        public uint last_logout_time;
        [ProtoMember(0x11, IsRequired=false, Name="guild_bonus", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int guild_bonus;
        /// <summary>
        /// Numbering jumps from 0x11 (17) to 0x17 (23). Fields 18 to 22 arriving from the peer fall
        /// through to extend.
        /// </summary>
        [ProtoMember(0x17, IsRequired=false, Name="combat", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int combat;
        [ProtoMember(0x18, IsRequired=false, Name="join_guild_cnt", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int join_guild_cnt;
        [DefaultValue(0), ProtoMember(0x19, IsRequired=false, Name="transfer_level", DataFormat=DataFormat.TwosComplement)]
        public int transfer_level;
        [ProtoMember(0x1a, IsRequired=false, Name="vip_level", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int vip_level;
        [DefaultValue(0), ProtoMember(0x1d, IsRequired=false, Name="wish_data", DataFormat=DataFormat.TwosComplement)]
        public int wish_data;

        /// <summary>
        /// MsgId is also passed to LuaProtoUtility when unknown fields are read, so it must be set
        /// before Read runs. The constructor guarantees this.
        /// </summary>
        public SyncGuildMemData()
        {
            this.MsgId = 2476299689u;
        }

        /// <summary>
        /// Fields missing from the stream are not touched and keep their current values. A freshly
        /// constructed instance therefore reads them as 0 or "", and a reused instance keeps
        /// whatever it held before.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Cleared first so unknown fields from an earlier Read on this instance do not carry
            // over.
            this.extend = null;
            int num;
            // ReadFieldHeader returns the next field number, or 0 once the message ends. Inside a
            // list element that end is the sub-item boundary set by StartSubItem. For example,
            // bytes 0x08 0x2A give header 0x08 (field 1, varint), and ReadUInt32 then returns 42.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Each case must consume exactly its field's payload with the matching Read call,
                // because the next ReadFieldHeader starts where this read stops.
                switch (num)
                {
                    case 1:
                        this.player_id = reader.ReadUInt32();
                        break;

                    case 2:
                        this.name = reader.ReadString();
                        break;

                    case 3:
                        this.level = reader.ReadInt32();
                        break;

                    case 4:
                        this.career = reader.ReadInt32();
                        break;

                    case 5:
                        this.guild_place = reader.ReadInt32();
                        break;

                    case 6:
                        this.join_guild_time = reader.ReadInt32();
                        break;

                    case 7:
                        this.contribution = reader.ReadInt32();
                        break;

                    case 8:
                        this.week_contribution = reader.ReadInt32();
                        break;

                    case 9:
                        this.total_contribution = reader.ReadInt32();
                        break;

                    case 10:
                        this.model_id = reader.ReadInt32();
                        break;

                    case 11:
                        this.weekly_guild_act = reader.ReadInt32();
                        break;

                    case 12:
                        this.boat_help_time = reader.ReadInt32();
                        break;

                    case 13:
                        this.red_packet_uid = reader.ReadInt32();
                        break;

                    case 14:
                        this.red_packet_uid_time = reader.ReadInt32();
                        break;

                    case 15:
                        this.get_gift_num = reader.ReadInt32();
                        break;

                    case 0x10:
                        this.last_logout_time = reader.ReadUInt32();
                        break;

                    case 0x11:
                        this.guild_bonus = reader.ReadInt32();
                        break;

                    case 0x17:
                        this.combat = reader.ReadInt32();
                        break;

                    case 0x18:
                        this.join_guild_cnt = reader.ReadInt32();
                        break;

                    case 0x19:
                        this.transfer_level = reader.ReadInt32();
                        break;

                    case 0x1a:
                        this.vip_level = reader.ReadInt32();
                        break;

                    // The nested switch only adds field 0x1d (29). Every other unmatched number,
                    // including 18 to 22, 27 and 28, reaches the inner default.
                    default:
                        switch (num)
                        {
                            case 0x1d:
                                this.wish_data = reader.ReadInt32();
                                break;

                            default:
                            {
                                // Unknown fields need the Lua environment from the LuaManager
                                // singleton. That environment must already exist before a message
                                // carrying such a field is read.
                                LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                                if (this.extend == null)
                                {
                                    // The table is created at most once per Read and tagged with
                                    // MsgId, so later unknown fields in the same message go into
                                    // the same table.
                                    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                                }
                                // ReadFieldItem receives the field number and MsgId and is
                                // responsible for consuming the payload. Without that, the reader
                                // would be left mid-field and the next header read would fail or
                                // misparse.
                                LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                                break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A header is (field &lt;&lt; 3) | wire type. For example, level = 5 writes 0x18 0x05, and
        /// a member whose fields are all zero or "" writes no bytes at all. Negative Int32 values
        /// take ten bytes as a varint under standard protobuf encoding.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.player_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.player_id, writer);
            }
            // C# string != compares contents, so only a non-empty name is written. For example,
            // "ab" becomes 0x12 0x02 'a' 'b': the header, the length, then the bytes.
            if (this.name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (this.level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.level, writer);
            }
            if (this.career != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.career, writer);
            }
            if (this.guild_place != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.guild_place, writer);
            }
            if (this.join_guild_time != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.join_guild_time, writer);
            }
            if (this.contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.contribution, writer);
            }
            if (this.week_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.week_contribution, writer);
            }
            if (this.total_contribution != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.total_contribution, writer);
            }
            if (this.model_id != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.model_id, writer);
            }
            if (this.weekly_guild_act != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.weekly_guild_act, writer);
            }
            if (this.boat_help_time != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.boat_help_time, writer);
            }
            if (this.red_packet_uid != 0)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.red_packet_uid, writer);
            }
            if (this.red_packet_uid_time != 0)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.red_packet_uid_time, writer);
            }
            if (this.get_gift_num != 0)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.get_gift_num, writer);
            }
            if (this.last_logout_time != 0)
            {
                // Field 16 is the first whose header no longer fits in one varint byte. (16 << 3)
                // | 0 = 128, which encodes as 0x80 0x01.
                ProtoWriter.WriteFieldHeader(0x10, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.last_logout_time, writer);
            }
            if (this.guild_bonus != 0)
            {
                ProtoWriter.WriteFieldHeader(0x11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.guild_bonus, writer);
            }
            if (this.combat != 0)
            {
                // Fields 23 and up all use two-byte headers. For example, 0x17 gives 23 * 8 = 184,
                // which encodes as 0xB8 0x01.
                ProtoWriter.WriteFieldHeader(0x17, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.combat, writer);
            }
            if (this.join_guild_cnt != 0)
            {
                ProtoWriter.WriteFieldHeader(0x18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.join_guild_cnt, writer);
            }
            if (this.transfer_level != 0)
            {
                ProtoWriter.WriteFieldHeader(0x19, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.transfer_level, writer);
            }
            if (this.vip_level != 0)
            {
                ProtoWriter.WriteFieldHeader(0x1a, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.vip_level, writer);
            }
            if (this.wish_data != 0)
            {
                // Field 29's header is 29 * 8 = 232, which encodes as 0xE8 0x01. wish_data is the
                // last field written, matching its position at the end of the read switch.
                ProtoWriter.WriteFieldHeader(0x1d, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.wish_data, writer);
            }
        }
    }   
    /// <summary>
    /// Request carrying four int fields, page_num, page_index, data_type and sort_type, all
    /// numbered 1 to 4 and all optional on the wire.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestGetGuildMemList")]
    public class MsgRequestGetGuildMemList : Msg
    {
        public LuaTable extend;
        [DefaultValue(0), ProtoMember(1, IsRequired=false, Name="page_num", DataFormat=DataFormat.TwosComplement)]
        public int page_num;
        [DefaultValue(0), ProtoMember(2, IsRequired=false, Name="page_index", DataFormat=DataFormat.TwosComplement)]
        public int page_index;
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="data_type", DataFormat=DataFormat.TwosComplement)]
        public int data_type;
        [ProtoMember(4, IsRequired=false, Name="sort_type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int sort_type;

        public MsgRequestGetGuildMemList()
        {
            this.MsgId = 3235976685u;
        }

        /// <summary>
        /// Uses the same loop as SyncGuildMemData.Read but with a flat switch. Numbers other than 1
        /// to 4 go to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.page_num = reader.ReadInt32();
                        break;

                    case 2:
                        this.page_index = reader.ReadInt32();
                        break;

                    case 3:
                        this.data_type = reader.ReadInt32();
                        break;

                    case 4:
                        this.sort_type = reader.ReadInt32();
                        break;

                    // Same Lua fallback as the member record. The table is only built when an
                    // unmapped field actually arrives, so a normal request leaves extend null.
                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Zero values are omitted, so the receiver cannot tell an explicit 0 from a missing field.
        /// For example, page_num = 20 with the others at 0 writes just 0x08 0x14.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.page_num != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.page_num, writer);
            }
            if (this.page_index != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.page_index, writer);
            }
            if (this.data_type != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.data_type, writer);
            }
            if (this.sort_type != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.sort_type, writer);
            }
        }
    }

    /// <summary>
    /// Response whose only mapped content is the repeated member list in field 1.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseGetGuildMemList")]
    public class MsgResponseGetGuildMemList : Msg
    {
        public LuaTable extend;
        /// <summary>
        /// The list is created non-null because Read calls Clear and Add on it without a null
        /// check. It must still be non-null when Read meets field 1.
        /// </summary>
        [ProtoMember(1, Name="sync_mems", DataFormat=DataFormat.Default)]
        public List<SyncGuildMemData> sync_mems = new List<SyncGuildMemData>();

        public MsgResponseGetGuildMemList()
        {
            this.MsgId = 663257029u;
        }

        /// <summary>
        /// The header loop handles field 1 as a run of consecutive list entries and sends any other
        /// field number to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num2;
            while ((num2 = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int field = num2;
                if (field == 1)
                {
                    // FieldNumber is the header just read, always 1 here. It is kept so
                    // TryReadFieldHeader can test whether the next header continues the same
                    // field.
                    field = reader.FieldNumber;
                    // The list is cleared at the start of each run. If field 1 entries were split
                    // by another field, the later run would replace the items read earlier.
                    this.sync_mems.Clear();
                    do
                    {
                        // StartSubItem reads the element's length prefix and limits the reader to
                        // it, so item.Read's header loop stops at 0 when the element ends.
                        // EndSubItem then restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A new record per element, so fields absent from that element read as
                        // their initial 0 or "".
                        SyncGuildMemData item = new SyncGuildMemData();
                        item.Read(reader);
                        this.sync_mems.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    // num2 still holds the original field number here, because field is only
                    // reassigned in the list branch.
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num2);
                }
            }
        }

        /// <summary>
        /// Each element gets its own field-1 header with the length-delimited wire type, and
        /// StartSubItem and EndSubItem frame it with a length. An element whose fields are all
        /// default still costs two bytes, 0x0A 0x00, and an empty list writes nothing.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // A list set to null is skipped on write, although Read would still need it non-null.
            if (this.sync_mems != null)
            {
                foreach (SyncGuildMemData current in this.sync_mems)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }


    }

    /// <summary>
    /// Request with no fields. Its MsgId, set in the constructor, is all it carries, and extend is
    /// declared but never assigned.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestGuildApplyData")]
    public class MsgRequestGuildApplyData : Msg
    {
        public LuaTable extend;

        public MsgRequestGuildApplyData()
        {
            this.MsgId = 373596385u;
        }

        /// <summary>
        /// Reads nothing, so extend stays at its initial null.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        /// <summary>
        /// Writes no bytes, so the message body is empty.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response listing GuildApplyData entries in repeated field 1. It is read and written exactly
    /// like the member-list response.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseGuildApplyData")]
    public class MsgResponseGuildApplyData : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, Name="applyers", DataFormat=DataFormat.Default)]
        public List<GuildApplyData> applyers = new List<GuildApplyData>();

        public MsgResponseGuildApplyData()
        {
            this.MsgId = 3338899439u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num2;
            while ((num2 = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int field = num2;
                if (field == 1)
                {
                    field = reader.FieldNumber;
                    // A contiguous run of field 1 replaces the current applyers contents.
                    this.applyers.Clear();
                    do
                    {
                        // GuildApplyData.Read parses each element inside the bounds set by
                        // StartSubItem.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        GuildApplyData item = new GuildApplyData();
                        item.Read(reader);
                        this.applyers.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num2);
                }
            }
        }

        /// <summary>
        /// One length-delimited field-1 entry per applyer. An empty list produces no output.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.applyers != null)
            {
                foreach (GuildApplyData current in this.applyers)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }

    /// <summary>
    /// Field-less request, in the same form as MsgRequestGuildApplyData but with its own MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestGuildEventData")]
    public class MsgRequestGuildEventData : Msg
    {
        public LuaTable extend;

        public MsgRequestGuildEventData()
        {
            this.MsgId = 226045625u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response carrying repeated GuildEventData in field 1. Unknown field numbers go to extend.
    /// </summary>
    [Serializable, ProtoContract(Name="MsgResponseGuildEventData")]
    public class MsgResponseGuildEventData : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, Name="events", DataFormat=DataFormat.Default)]
        public List<GuildEventData> events = new List<GuildEventData>();

        public MsgResponseGuildEventData()
        {
            this.MsgId = 3695051191u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num2;
            while ((num2 = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int field = num2;
                if (field == 1)
                {
                    field = reader.FieldNumber;
                    // Clearing here means only the last contiguous run of events survives a Read.
                    this.events.Clear();
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each event is built fresh and filled by GuildEventData.Read within its
                        // sub-item length.
                        GuildEventData item = new GuildEventData();
                        item.Read(reader);
                        this.events.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num2);
                }
            }
        }

        /// <summary>
        /// Writes each event as its own length-prefixed field-1 record, in list order.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.events != null)
            {
                foreach (GuildEventData current in this.events)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

    }

    /// <summary>
    /// Field-less request, in the same form as the other empty requests, distinguished only by its
    /// MsgId.
    /// </summary>
    [ProtoContract(Name="MsgRequestGuildRewardData"), Serializable]
    public class MsgRequestGuildRewardData : Msg
    {
        public LuaTable extend;

        public MsgRequestGuildRewardData()
        {
            this.MsgId = 1875016261u;
        }

        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response carrying repeated GuildRewardItemInfo in field 1, using the same list handling as
    /// the other responses.
    /// </summary>
    [ProtoContract(Name="MsgResponseGuildRewardData"), Serializable]
    public class MsgResponseGuildRewardData : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, Name="rewards", DataFormat=DataFormat.Default)]
        public List<GuildRewardItemInfo> rewards = new List<GuildRewardItemInfo>();

        public MsgResponseGuildRewardData()
        {
            this.MsgId = 2292912237u;
        }

        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num2;
            while ((num2 = reader.ReadFieldHeader()) > 0)
            {
                LuaEnv luaEnv;
                int field = num2;
                if (field == 1)
                {
                    field = reader.FieldNumber;
                    // Each run of field 1 rebuilds rewards from scratch.
                    this.rewards.Clear();
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // A new GuildRewardItemInfo per element, decoded by its own Read before
                        // being added.
                        GuildRewardItemInfo item = new GuildRewardItemInfo();
                        item.Read(reader);
                        this.rewards.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(field));
                }
                else
                {
                    luaEnv = LuaManager.Instance.LuaEnv;
                    if (this.extend == null)
                    {
                        this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num2);
                }
            }
        }

        /// <summary>
        /// Emits one length-delimited field-1 entry per reward, in list order. A null list is
        /// skipped.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.rewards != null)
            {
                foreach (GuildRewardItemInfo current in this.rewards)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Request with two strings and an int: name (field 1), bill_board (field 2) and createtype
    /// (field 3).
    /// </summary>
    [Serializable, ProtoContract(Name="MsgRequestCreateGuild")]
    public class MsgRequestCreateGuild : Msg	
    {
        public LuaTable extend;
        /// <summary>
        /// As in SyncGuildMemData, the "" initialiser lets Write omit an unset name.
        /// </summary>
        [ProtoMember(1, IsRequired=false, Name="name", DataFormat=DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";
        [ProtoMember(2, IsRequired=false, Name="bill_board", DataFormat=DataFormat.Default), DefaultValue("")]
        public string bill_board = "";
        [DefaultValue(0), ProtoMember(3, IsRequired=false, Name="createtype", DataFormat=DataFormat.TwosComplement)]
        public int createtype;

        public MsgRequestCreateGuild()
        {
            this.MsgId = 1728953161u;
        }

        /// <summary>
        /// Flat switch over fields 1 to 3. Any other number goes to the Lua table.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.name = reader.ReadString();
                        break;

                    case 2:
                        this.bill_board = reader.ReadString();
                        break;

                    case 3:
                        this.createtype = reader.ReadInt32();
                        break;

                    default:
                    {
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For example, name "ab", bill_board "" and createtype 1 write 0x0A 0x02 'a' 'b' 0x18
        /// 0x01. The empty bill_board is omitted entirely.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.name != "")
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(this.name, writer);
            }
            if (this.bill_board != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(this.bill_board, writer);
            }
            if (this.createtype != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.createtype, writer);
            }
        }
    }

    /// <summary>
    /// Response with an unsigned result code in field 1 and an optional nested SyncGuildData in
    /// field 2.
    /// </summary>
    [ProtoContract(Name="MsgResponseCreateGuild"), Serializable]
    public class MsgResponseCreateGuild : Msg
    {
        public LuaTable extend;
        [ProtoMember(1, IsRequired=false, Name="result", DataFormat=DataFormat.TwosComplement), DefaultValue((long) 0L)]
        public uint result;
        /// <summary>
        /// The null default marks the nested message as optional. Write skips it while it is null.
        /// </summary>
        [DefaultValue((string) null), ProtoMember(2, IsRequired=false, Name="sync_guild_data", DataFormat=DataFormat.Default)]
        public SyncGuildData sync_guild_data;

        public MsgResponseCreateGuild()
        {
            this.MsgId = 3291980440u;
        }

        /// <summary>
        /// Field 1 is a plain varint, field 2 a length-delimited nested message, and everything
        /// else goes to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            this.extend = null;
            int num2;
            while ((num2 = reader.ReadFieldHeader()) > 0)
            {
                SubItemToken token;
                LuaEnv luaEnv;
                int num = num2;
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadUInt32();
                        break;

                    case 2:
                    {
                        token = ProtoReader.StartSubItem(reader);
                        // The nested object is created only if missing. A second field 2, or a
                        // reused instance, reads into the same SyncGuildData instead of a new one.
                        if (this.sync_guild_data == null)
                        {
                            this.sync_guild_data = new SyncGuildData();
                        }
                        // SyncGuildData.Read stops at the sub-item end set by StartSubItem, and
                        // EndSubItem then returns the reader to this message's bounds.
                        this.sync_guild_data.Read(reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // num2 and num hold the same value. The raw header number is what
                        // ReadFieldItem uses to consume the field.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num2);
                        break;
                }
            }
        }

        /// <summary>
        /// A zero result is omitted. With result 0 and no nested data, the message writes no bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (this.result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(this.result, writer);
            }
            if (this.sync_guild_data != null)
            {
                // The nested data goes out as field 2 with a length prefix, so its header byte is
                // 0x12.
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(this.sync_guild_data, writer);
                this.sync_guild_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
    }




    
}
