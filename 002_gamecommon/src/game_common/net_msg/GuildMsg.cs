/*
 * Defines protobuf message types, each a subclass of ProtoBuf.Net.Msg that sets its MsgId in the
 * constructor and reads and writes itself by hand with protobuf-net's ProtoReader and ProtoWriter.
 * Read loops over field headers, stores each known field number in its public field, and passes
 * any other number to LuaProtoUtility, which keeps it in the per-instance XLua table extend. Write
 * emits the known fields in ascending field order and skips zero numbers and empty strings, so
 * default values never reach the wire. Two types also serve as list elements:
 * GuildCptPersonScoreInfo in both score lists of MsgBroadcastGuildCptSceneInfo, and
 * EliteRaceReportInfo in MsgBroadcastEliteRaceReportInfo. Each element is nested as a
 * length-prefixed sub-message, and its own Read or Write runs between StartSubItem and EndSubItem.
 */
#pragma warning disable CS1591

namespace game_common.net_msg
{
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Collections.Generic;
    using global::ProtoBuf;
    using Pathfinding;
    using Pathfinding.Util;
    using UnityEngine;
    /// <summary>
    /// Three-field record that can be sent as a message by itself or nested as an element of the
    /// red_score_seq and blue_score_seq lists; in the nested case the parent creates a fresh
    /// instance for each element and calls Read on it inside a sub-item boundary.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"GuildCptPersonScoreInfo")]
    public class GuildCptPersonScoreInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers Read does not recognise; it stays null unless at least one
        /// such field arrives, and every Read sets it back to null first, so it only ever reflects
        /// the latest decode.
        /// </summary>
        public XLua.LuaTable extend;
        public GuildCptPersonScoreInfo()
        {
            // The id is fixed per type, so nested instances created during a parent's Read carry
            // it too, and it is the id passed to LuaProtoUtility when this instance builds its own
            // extend table.
            MsgId = 3461481936;
        }
        /// <summary>
        /// Because Write skips an empty string, an empty name and a missing name decode to the same
        /// value, "".
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"player_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string player_name = "";
        /// <summary>
        /// TwosComplement here means a plain varint with no zigzag step, which is why Write pairs
        /// this field with WireType.Variant and WriteUInt32.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint player_id = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score = default(int);

        /// <summary>
        /// Fields not present in the stream keep whatever value they already had; only extend is
        /// reset, so decoding into a reused instance can mix old and new values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the input, or at the end of the current
            // sub-item when this object is being read as a nested list element, which is what lets
            // a nested Read stop at its own boundary.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //string
                        this.player_name = reader.ReadString();
                        break;
                    case 2: //uint32
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 3: //int32
                        this.score = reader.ReadInt32();
                        break;
                    default:
                        // The Lua environment is looked up only when an unknown field number
                        // appears, so messages made up of known fields never touch it.
                        var tbl = LuaManager.Instance.LuaEnv;
                        // The table is created lazily once per Read; later unknown fields in the
                        // same decode are added to the same table.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        // The field's payload must be consumed in this call, because the loop's
                        // next ReadFieldHeader expects to start at a header; the field number and
                        // MsgId tell the utility which entry it is filling.
                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        /// <summary>
        /// Each field is written only when it differs from its default; extend is not written, so
        /// fields that Read placed there are not sent back by Write.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (player_name != "")
                {
                    // The key combines the field number and the wire type as (number << 3) | type,
                    // so field 1 with String (2) gives the byte 0x0A, followed by the UTF-8 length
                    // and bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(player_name, writer);
                }
            // Only a nonzero id is written; for example 300 is sent as key 0x10 followed by the
            // two varint bytes 0xAC 0x02, and 0 is sent as nothing, leaving a reader with its
            // default of 0.
            if ((object)player_id != null && player_id != (uint)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
                }
            // Under the protobuf varint rules a negative int32 is sign-extended to 64 bits, so a
            // score of -1 takes ten bytes after the key, whereas 5 takes one.
            if ((object)score != null && score != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(score, writer);
                }
        }
    }

    /// <summary>
    /// Aggregate message with five int fields, two lists of GuildCptPersonScoreInfo and two
    /// strings; the lists are the only fields that need sub-item handling on both the read and the
    /// write side.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgBroadcastGuildCptSceneInfo")]
    public class MsgBroadcastGuildCptSceneInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Same role as in the other types: unknown field numbers for this message land here during
        /// Read, and the table starts out null each time.
        /// </summary>
        public XLua.LuaTable extend;
        public MsgBroadcastGuildCptSceneInfo()
        {
            MsgId = 1156324480;
        }
        [ProtoMember(1, IsRequired = false, Name = @"self_camp", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int self_camp = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"red_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int red_score = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"blue_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int blue_score = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"remain_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int remain_time = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"cpt_state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int cpt_state = default(int);
        /// <summary>
        /// Repeated fields have no DefaultValue and start as empty lists, so Read can Clear and Add
        /// to them without a null check.
        /// </summary>
        [ProtoMember(6, Name = @"red_score_seq", DataFormat = DataFormat.Default)]
        public List<game_common.net_msg.GuildCptPersonScoreInfo> red_score_seq = new List<game_common.net_msg.GuildCptPersonScoreInfo>();
        [ProtoMember(7, Name = @"blue_score_seq", DataFormat = DataFormat.Default)]
        public List<game_common.net_msg.GuildCptPersonScoreInfo> blue_score_seq = new List<game_common.net_msg.GuildCptPersonScoreInfo>();
        [ProtoMember(8, IsRequired = false, Name = @"red_guild_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string red_guild_name = "";
        [ProtoMember(9, IsRequired = false, Name = @"blue_guild_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string blue_guild_name = "";

        /// <summary>
        /// Fields 1 to 5, 8 and 9 are scalars read directly; fields 6 and 7 are lists of nested
        /// messages read in runs; any other number goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.self_camp = reader.ReadInt32();
                        break;
                    case 2: //int32
                        this.red_score = reader.ReadInt32();
                        break;
                    case 3: //int32
                        this.blue_score = reader.ReadInt32();
                        break;
                    case 4: //int32
                        this.remain_time = reader.ReadInt32();
                        break;
                    case 5: //int32
                        this.cpt_state = reader.ReadInt32();
                        break;
                    case 6: //Message
                        {
                        // reader.FieldNumber is the number whose header the outer loop has just
                        // consumed (6 here), kept so the run loop below can test following headers
                        // against it.
                        int _fieldNum = reader.FieldNumber;
                        // The list is cleared at the start of each run of consecutive field-6
                        // entries, so if field 6 appears again after some other field, only the
                        // entries from that last run remain.
                        this.red_score_seq.Clear();
                        // A do-while is used because the first element's header has already been
                        // read by the outer loop; TryReadFieldHeader then consumes the next header
                        // only if it has the same number, otherwise it leaves it for the outer
                        // switch.
                        do{
                            // StartSubItem reads the element's length prefix and limits the reader
                            // to that many bytes, so the nested Read cannot run into the parent's
                            // following fields.
                            ProtoBuf.SubItemToken _token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __val = new game_common.net_msg.GuildCptPersonScoreInfo();
                            // The nested Read stops when its ReadFieldHeader returns 0 at the
                            // sub-item limit, and it gives the element its own extend table if the
                            // element carries unknown fields.
                            __val.Read(reader);
                            this.red_score_seq.Add(__val);
                            // EndSubItem lifts the limit and checks that the element's bytes have
                            // been consumed before the parent reads on.
                            ProtoBuf.ProtoReader.EndSubItem(_token, reader);
                            }while (reader.TryReadFieldHeader(_fieldNum));
                        }
                        break;
                    case 7: //Message
                        {
                        // Field 7 repeats the field-6 steps for the blue list, with the same
                        // clear-per-run behaviour.
                        int _fieldNum = reader.FieldNumber;
                        this.blue_score_seq.Clear();
                        do{
                            ProtoBuf.SubItemToken _token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __val = new game_common.net_msg.GuildCptPersonScoreInfo();
                            __val.Read(reader);
                            this.blue_score_seq.Add(__val);
                            ProtoBuf.ProtoReader.EndSubItem(_token, reader);
                            }while (reader.TryReadFieldHeader(_fieldNum));
                        }
                        break;
                    case 8: //string
                        this.red_guild_name = reader.ReadString();
                        break;
                    case 9: //string
                        this.blue_guild_name = reader.ReadString();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        /// <summary>
        /// Fields are emitted in ascending number order: scalars 1 to 5, then every red element,
        /// then every blue element, then the two names.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)self_camp != null && self_camp != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(self_camp, writer);
                }
            if ((object)red_score != null && red_score != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(red_score, writer);
                }
            if ((object)blue_score != null && blue_score != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(blue_score, writer);
                }
            if ((object)remain_time != null && remain_time != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(remain_time, writer);
                }
            if ((object)cpt_state != null && cpt_state != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(cpt_state, writer);
                }
            // An empty list writes nothing; a list of n elements writes n separate field-6
            // entries, each with its own header and length, which is the form the run loop in Read
            // consumes.
            if(red_score_seq != null)
                {
                    var __list = red_score_seq;
                    foreach(var __item in __list)
                    { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                        // StartSubItem leaves room for the length and EndSubItem fills it in after
                        // the element is written; for example, an element with player_name "ab",
                        // player_id 0 and score 5 produces 0x0A 0x02 'a' 'b' 0x18 0x05, so its
                        // length prefix is 6.
                        var token = ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
                        __item.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }

            if(blue_score_seq != null)
                {
                    var __list = blue_score_seq;
                    foreach(var __item in __list)
                    { ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
                        __item.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            // The two names are written last and only when they are not empty, matching the skip
            // used for the other string fields.
            if (red_guild_name != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(red_guild_name, writer);
                }
            if (blue_guild_name != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(blue_guild_name, writer);
                }
        }
    }

    /// <summary>
    /// Message with no fields: it is identified by its MsgId alone and has an empty body.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgRequestGuildBossMinFightTime")]
    public class MsgRequestGuildBossMinFightTime : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGuildBossMinFightTime()
        {
            MsgId = 530193694;
        }

        /// <summary>
        /// Reads nothing, so no bytes are consumed and extend is left as it was, never reset.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        /// <summary>
        /// Writes nothing, so the serialized body has zero bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries a single int, fight_time, as field 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgResponseGuildBossMinFightTime")]
    public class MsgResponseGuildBossMinFightTime : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseGuildBossMinFightTime()
        {
            MsgId = 3445918469;
        }
        [ProtoMember(1, IsRequired = false, Name = @"fight_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_time = default(int);
        /// <summary>
        /// Same loop as the other types, with one known field; a fight_time of 0 is never sent by
        /// Write, so in that case the field keeps its prior value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.fight_time = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A fight_time of 0 is omitted, so a reader that receives no field 1 cannot tell 0
            // from absent.
            if ((object)fight_time != null && fight_time != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(fight_time, writer);
                }
        }
    }

    /// <summary>
    /// Two-field message, with iteruid as an unsigned int and inter_id as a signed int.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgRequestTakeGuildCptAward")]
    public class MsgRequestTakeGuildCptAward : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestTakeGuildCptAward()
        {
            MsgId = 2885339897;
        }
        /// <summary>
        /// Unsigned, so it goes through ReadUInt32 and WriteUInt32, while inter_id below uses the
        /// Int32 pair; a negative inter_id is written as a ten-byte varint.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"iteruid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iteruid = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"inter_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int inter_id = default(int);

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //uint32
                        this.iteruid = reader.ReadUInt32();
                        break;
                    case 2: //int32
                        this.inter_id = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        /// <summary>
        /// Writes field 1 and then field 2, each only when it is nonzero.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)iteruid != null && iteruid != (uint)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(iteruid, writer);
                }
            if ((object)inter_id != null && inter_id != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(inter_id, writer);
                }
        }
    }

    /// <summary>
    /// Holds the same iteruid and inter_id values as MsgRequestTakeGuildCptAward, but with result
    /// taking field 1, so iteruid is field 2 and inter_id is field 3 here; the numbers are not the
    /// same as in the request.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgResponseTakeGuildCptAward")]
    public class MsgResponseTakeGuildCptAward : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseTakeGuildCptAward()
        {
            MsgId = 1539312508;
        }
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"iteruid", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint iteruid = default(uint);
        [ProtoMember(3, IsRequired = false, Name = @"inter_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int inter_id = default(int);

        /// <summary>
        /// Field numbers 1, 2 and 3 map to result, iteruid and inter_id in that order; any other
        /// number goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.result = reader.ReadInt32();
                        break;
                    case 2: //uint32
                        this.iteruid = reader.ReadUInt32();
                        break;
                    case 3: //int32
                        this.inter_id = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A result of 0 is not written, so the receiver's default of 0 stands in for it.
            if ((object)result != null && result != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(result, writer);
                }
            if ((object)iteruid != null && iteruid != (uint)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteUInt32(iteruid, writer);
                }
            if ((object)inter_id != null && inter_id != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(inter_id, writer);
                }
        }
    }

    /// <summary>
    /// Carries one signed int, ob_player_id, as field 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgRequestOBEliteRace")]
    public class MsgRequestOBEliteRace : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestOBEliteRace()
        {
            MsgId = 2868610806;
        }
        /// <summary>
        /// Signed int32 with TwosComplement, so it is read with ReadInt32 and a negative value is
        /// sent as ten varint bytes.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ob_player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int ob_player_id = default(int);
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.ob_player_id = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)ob_player_id != null && ob_player_id != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(ob_player_id, writer);
                }
        }
    }

    /// <summary>
    /// Three int fields: fight_remain_time, state and fight_count, numbered 1 to 3.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgSyncGuildEliteRaceFightInfo")]
    public class MsgSyncGuildEliteRaceFightInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgSyncGuildEliteRaceFightInfo()
        {
            MsgId = 2025562300;
        }
        [ProtoMember(1, IsRequired = false, Name = @"fight_remain_time", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_remain_time = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int state = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"fight_count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_count = default(int);

        /// <summary>
        /// Each of the three fields is read into its own member; fields that are absent keep their
        /// prior values.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.fight_remain_time = reader.ReadInt32();
                        break;
                    case 2: //int32
                        this.state = reader.ReadInt32();
                        break;
                    case 3: //int32
                        this.fight_count = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        /// <summary>
        /// Each of the three ints is written only when it is nonzero, in field order 1 to 3.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)fight_remain_time != null && fight_remain_time != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(fight_remain_time, writer);
                }
            if ((object)state != null && state != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(state, writer);
                }
            if ((object)fight_count != null && fight_count != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(fight_count, writer);
                }
        }
    }

    /// <summary>
    /// Message with no fields, sent as an id with an empty body.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgRequestEnterEliteRaceWaitScene")]
    public class MsgRequestEnterEliteRaceWaitScene : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestEnterEliteRaceWaitScene()
        {
            MsgId = 3761215666;
        }

        /// <summary>
        /// Nothing is read and extend is not touched.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Carries a single int result as field 1.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgResponseEnterEliteRaceWaitScene")]
    public class MsgResponseEnterEliteRaceWaitScene : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgResponseEnterEliteRaceWaitScene()
        {
            MsgId = 1349892007;
        }
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);
        /// <summary>
        /// One known field; any other field number is stored in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.result = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)result != null && result != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(result, writer);
                }
        }
    }

    /// <summary>
    /// Seven-field record used as an element of the list in MsgBroadcastEliteRaceReportInfo, and
    /// also a Msg with its own MsgId, which the nested instances use for their extend tables.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"EliteRaceReportInfo")]
    public class EliteRaceReportInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public EliteRaceReportInfo()
        {
            MsgId = 3372840653;
        }
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);
        [ProtoMember(2, IsRequired = false, Name = @"win_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int win_num = default(int);
        [ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int score = default(int);
        [ProtoMember(4, IsRequired = false, Name = @"add_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int add_score = default(int);
        [ProtoMember(5, IsRequired = false, Name = @"team_num", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int team_num = default(int);
        [ProtoMember(6, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default)]
        [DefaultValue("")]
        public string guild_name = "";
        /// <summary>
        /// This player_id is a signed int read with ReadInt32, unlike the uint player_id of
        /// GuildCptPersonScoreInfo, so the two cannot share read or write calls.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int player_id = default(int);

        /// <summary>
        /// Field numbers 1 to 7 are all scalars; when this object is a list element,
        /// ReadFieldHeader returns 0 at the sub-item limit that the parent set.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    case 1: //int32
                        this.result = reader.ReadInt32();
                        break;
                    case 2: //int32
                        this.win_num = reader.ReadInt32();
                        break;
                    case 3: //int32
                        this.score = reader.ReadInt32();
                        break;
                    case 4: //int32
                        this.add_score = reader.ReadInt32();
                        break;
                    case 5: //int32
                        this.team_num = reader.ReadInt32();
                        break;
                    case 6: //string
                        this.guild_name = reader.ReadString();
                        break;
                    case 7: //int32
                        this.player_id = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        /// <summary>
        /// Writes fields 1 to 7 in order, leaving out zeros and an empty guild_name; an all-default
        /// report is written as zero bytes, so its length prefix in the parent list is 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if ((object)result != null && result != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(result, writer);
                }
            if ((object)win_num != null && win_num != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(win_num, writer);
                }
            if ((object)score != null && score != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(score, writer);
                }
            if ((object)add_score != null && add_score != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(add_score, writer);
                }
            if ((object)team_num != null && team_num != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(team_num, writer);
                }
            // guild_name is the only string field here, written with the String wire type and key
            // (6 << 3) | 2 = 0x32.
            if (guild_name != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
                }
            if ((object)player_id != null && player_id != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
                }
        }
    }

    /// <summary>
    /// Wraps a list of EliteRaceReportInfo entries together with the int flag is_time_out.
    /// </summary>
    [System.Serializable, ProtoContract(Name = @"MsgBroadcastEliteRaceReportInfo")]
    public class MsgBroadcastEliteRaceReportInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgBroadcastEliteRaceReportInfo()
        {
            MsgId = 3545695720;
        }
        /// <summary>
        /// Field 1 is repeated and each entry is a nested EliteRaceReportInfo; the list starts
        /// empty, so it is never null during Read.
        /// </summary>
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<game_common.net_msg.EliteRaceReportInfo> list = new List<game_common.net_msg.EliteRaceReportInfo>();
        [ProtoMember(2, IsRequired = false, Name = @"is_time_out", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int is_time_out = default(int);

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                    {
                    // Reads a run of consecutive field-1 entries, building each entry inside its
                    // own sub-item boundary, in the same way as the score lists of
                    // MsgBroadcastGuildCptSceneInfo.
                    case 1: //Message
                        {
                        int _fieldNum = reader.FieldNumber;
                        // Clearing at the start of each run means that a second, separate run of
                        // field 1 replaces the entries read so far instead of adding to them.
                        this.list.Clear();
                        do{
                            ProtoBuf.SubItemToken _token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            var __val = new game_common.net_msg.EliteRaceReportInfo();
                            __val.Read(reader);
                            this.list.Add(__val);
                            ProtoBuf.ProtoReader.EndSubItem(_token, reader);
                            }while (reader.TryReadFieldHeader(_fieldNum));
                        }
                        break;
                    case 2: //int32
                        this.is_time_out = reader.ReadInt32();
                        break;
                    default:
                        var tbl = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(tbl.L, tbl.translator, MsgId);
                        }

                        LuaProtoUtility.ReadFieldItem(tbl.L, reader, tbl.translator, extend, MsgId, fieldNumber);
                        break;
                    }
                }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each entry gets its own field-1 header and length prefix; an empty list adds no
            // bytes, and the entries are written before is_time_out.
            if(list != null)
                {
                    var __list = list;
                    foreach(var __item in __list)
                    { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                        var token = ProtoBuf.ProtoWriter.StartSubItem(__item, writer);
                        __item.Write(writer);
                        ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                    }
                }
            // is_time_out is written only when it is nonzero, so a value of 0 leaves the receiver
            // with its default of 0.
            if ((object)is_time_out != null && is_time_out != (int)0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(is_time_out, writer);
                }
        }
    }
}
