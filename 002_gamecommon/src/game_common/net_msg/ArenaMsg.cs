/*
 * Protobuf messages for the arena feature, each deriving from ProtoBuf.Net.Msg, stamping a fixed
 * MsgId in its constructor and hand-coding Read and Write against protobuf-net's ProtoReader and
 * ProtoWriter. Read loops over field headers, switches on the field number, and decodes nested
 * records by bracketing the child type's Read with StartSubItem and EndSubItem. Any field number a
 * class does not declare is handed, with the message's MsgId, to LuaProtoUtility, which fills a
 * lazily created Lua table held in extend. Write emits fields in ascending number order and skips
 * every field still at its default, writing nested records as length-delimited sub-items. Four
 * request messages carry no fields and have empty bodies.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    // 竞技场奖励状态
    [Serializable, ProtoContract(Name = @"ArenaAward")]
    public class ArenaAward : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// The constructor sets MsgId before any Read can run, and that matters because the default
        /// branch of Read passes MsgId to LuaProtoUtility when it creates and fills the table for
        /// unknown fields.
        /// </summary>
        public ArenaAward()
        {
            MsgId = 277245518;
        }
        /// <summary>
        /// Holds the fields whose numbers this class does not declare, decoded into Lua by
        /// LuaProtoUtility. It stays null when every field in the stream is known, and Write never
        /// emits its contents.
        /// </summary>
        public LuaTable extend = null;

        /// <summary>
        /// The default of 0 agrees with the check in Write, which omits config_id when it is 0. A
        /// zero value and a missing field therefore look the same on the wire.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"config_id", DataFormat = DataFormat.TwosComplement)]
        public int config_id = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state = default(int);
        /// <summary>
        /// Reads until ReadFieldHeader returns 0, which marks either the end of the stream or the
        /// end of the enclosing sub-item when this runs inside MsgArenaInfoResponse. Only extend is
        /// reset. config_id and state keep their previous values when their fields are absent from
        /// the stream.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            // Clearing extend first keeps unknown fields left from an earlier decode of this same
            // instance from mixing with the new ones.
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        // Field 1 arrives as a varint, and ReadInt32 interprets it as a
                        // two's-complement 32-bit value, matching DataFormat.TwosComplement.
                        config_id = reader.ReadInt32();
                        break;
                    case (int)2:
                        state = reader.ReadInt32();
                        break;
                    default:
                        // Unknown field numbers are not dropped. The global Lua environment is
                        // fetched and ReadFieldItem is given the reader to decode that field into
                        // extend, so this branch depends on LuaManager.Instance holding a live
                        // LuaEnv.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown field only and is tied to this
                        // message's MsgId, so a message with only known fields allocates nothing
                        // in Lua.
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Writes fields in ascending number order and only when they differ from 0. An instance
        /// with config_id 0 and state 0 produces an empty body.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (!config_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(config_id, writer);
            }
            if (!state.Equals(default(int)))
            {
                // Worked example: for state = 3 the header for field 2 with wire type Variant is
                // the byte 0x10, from (2 << 3) | 0, followed by the varint byte 0x03. For state =
                // 0 nothing is written, and a fresh reader sees 0.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
            return;
        }
    
    }
  
    // 竞技场玩家基础信息
    [Serializable, ProtoContract(Name = @"ArenaBaseInfo")]
    public class ArenaBaseInfo : ProtoBuf.Net.Msg
    {
        public ArenaBaseInfo()
        {
            // Like every message here, this nested record has its own MsgId. Its unknown fields
            // are therefore stored in a table keyed to this type rather than to the parent message
            // that contains it.
            MsgId = 2449768128;
        }
        public LuaTable extend = null;

        /// <summary>
        /// mirror_id is this record's only unsigned field. It is read with ReadUInt32, written with
        /// WriteUInt32, and counts as absent when it is 0.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"mirror_id", DataFormat = DataFormat.TwosComplement)]
        public uint mirror_id = default(uint);

        /// <summary>
        /// The empty-string initializer is the absent state. Write only emits name when it differs
        /// from it.
        /// </summary>
        [DefaultValue("")]
        [ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name = "";

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        public int model_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(5, IsRequired = false, Name = @"career", DataFormat = DataFormat.TwosComplement)]
        public int career = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(6, IsRequired = false, Name = @"combat", DataFormat = DataFormat.TwosComplement)]
        public int combat = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(7, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(8, IsRequired = false, Name = @"head_id", DataFormat = DataFormat.TwosComplement)]
        public int head_id = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(9, IsRequired = false, Name = @"head_frame", DataFormat = DataFormat.TwosComplement)]
        public int head_frame = default(int);
        /// <summary>
        /// Nine declared fields map one-to-one to the cases, and any other number goes to extend.
        /// When MsgArenaEnemy calls this inside StartSubItem, ReadFieldHeader returns 0 at the
        /// sub-item boundary. The loop therefore stops there instead of running on into the
        /// parent's remaining fields.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        // Field 1 uses the unsigned reader to match the uint field. Every other
                        // numeric field in this record is a signed int32.
                        mirror_id = reader.ReadUInt32();
                        break;
                    case (int)2:
                        // Field 2 is length-delimited, and ReadString decodes its bytes as a UTF-8
                        // string.
                        name = reader.ReadString();
                        break;
                    case (int)3:
                        level = reader.ReadInt32();
                        break;
                    case (int)4:
                        model_id = reader.ReadInt32();
                        break;
                    case (int)5:
                        career = reader.ReadInt32();
                        break;
                    case (int)6:
                        combat = reader.ReadInt32();
                        break;
                    case (int)7:
                        rank = reader.ReadInt32();
                        break;
                    case (int)8:
                        head_id = reader.ReadInt32();
                        break;
                    case (int)9:
                        head_frame = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Mirrors Read field for field in the same order. The string field 2 uses WireType.String,
        /// which is length-delimited, while every numeric field uses WireType.Variant.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (!mirror_id.Equals(default(uint)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(mirror_id, writer);
            }
            // name is emitted only when it differs from the empty-string default, so an empty name
            // and an absent name decode the same way.
            if (name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if (!level.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            if (!model_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            if (!career.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            if (!combat.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(combat, writer);
            }
            if (!rank.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            if (!head_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(head_id, writer);
            }
            if (!head_frame.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(head_frame, writer);
            }
            return;
        }
    
    }
  
    // 请求竞技场详细信息
    [Serializable, ProtoContract(Name = @"MsgReqArenaInfo")]
    public class MsgReqArenaInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// This request has no fields. An instance differs from other messages only in its type and
        /// MsgId, and its encoded body is zero bytes.
        /// </summary>
        public MsgReqArenaInfo()
        {
            MsgId = 1721598654;
        }
        /// <summary>
        /// This field stays null here because the empty Read never assigns it.
        /// </summary>
        public LuaTable extend = null;
  
        /// <summary>
        /// With no declared fields, Read leaves the reader untouched, and Write below writes
        /// nothing.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    
    }
  
    // 竞技场详细信息的返回
    [Serializable, ProtoContract(Name = @"MsgArenaInfoResponse")]
    public class MsgArenaInfoResponse : ProtoBuf.Net.Msg
    {
        public MsgArenaInfoResponse()
        {
            MsgId = 2472121962;
        }
        /// <summary>
        /// This field is reset at the start of each Read and filled only by unknown field numbers.
        /// The nested ArenaAward entries keep their own separate extend tables.
        /// </summary>
        public LuaTable extend = null;

        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"day_challenge_times", DataFormat = DataFormat.TwosComplement)]
        public int day_challenge_times = default(int);
        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"can_challenge_time", DataFormat = DataFormat.TwosComplement)]
        public int can_challenge_time = default(int);
        /// <summary>
        /// Repeated nested ArenaAward entries. The list is created up front, so Read can Clear and
        /// append without a null check, and an empty list is the absent state.
        /// </summary>
        [ProtoMember(3, Name = @"awards", DataFormat = DataFormat.Default)]
        public List<ArenaAward> awards = new List<ArenaAward>();

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public int rank = default(int);
        /// <summary>
        /// Handles two int32 fields, one repeated nested field and a trailing int32, in any order
        /// the stream presents them. Anything else goes to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        day_challenge_times = reader.ReadInt32();
                        break;
                    case (int)2:
                        can_challenge_time = reader.ReadInt32();
                        break;
                    case (int)3:
                        // FieldNumber is the number just read, which is 3 here. It is captured so
                        // TryReadFieldHeader can keep taking headers only while they repeat that
                        // same number.
                        int num = (int)reader.FieldNumber;
                        // Clear discards any awards left from an earlier use of this instance
                        // before the run of entries is appended.
                        awards.Clear();
                        do
                        {
                            // StartSubItem reads the entry's length prefix and bounds the reader
                            // to it, so ArenaAward.Read stops at the entry's end. EndSubItem must
                            // follow to restore the outer bound before the next header is read.
                            var token = ProtoReader.StartSubItem(reader);
                            // Each entry gets a new ArenaAward, so items in the list never share
                            // state with one another.
                            ArenaAward _item = new ArenaAward();
                            _item.Read(reader);
                            awards.Add(_item);
                            ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(num));
                        break;
                    
                    case (int)4:
                        rank = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Emits fields in number order 1 to 4, skipping zero-valued ints. The awards are written
        /// one record per item between the two scalar groups.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (!day_challenge_times.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(day_challenge_times, writer);
            }
            if (!can_challenge_time.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(can_challenge_time, writer);
            }
            // A null list is skipped, just like an empty one, so both decode on the other side as
            // an empty list.
            if (awards != null)
            {
                foreach (var _item in awards)
                {
                    // Each entry gets its own field-3 header with WireType.String because a nested
                    // message is length-delimited. The header must come before StartSubItem, and
                    // StartSubItem with EndSubItem bracket the nested Write so the entry's byte
                    // length is placed in front of its body.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var _token = ProtoWriter.StartSubItem(_item, writer);
                    {
                        _item.Write(writer);
                    }
                    ProtoWriter.EndSubItem(_token, writer);
                }
            }
            if (!rank.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            return;
        }
    
    }
  
    // 请求刷新竞技场对手
    [Serializable, ProtoContract(Name = @"MsgArenaRefreshEnemy")]
    public class MsgArenaRefreshEnemy : ProtoBuf.Net.Msg
    {
        public MsgArenaRefreshEnemy()
        {
            MsgId = 1862410448;
        }
        /// <summary>
        /// This field stays null because this message's Read body is empty and never touches it.
        /// </summary>
        public LuaTable extend = null;
  
        /// <summary>
        /// The request has no fields, so both Read and Write are empty, and an encoded instance has
        /// a zero-byte body.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    
    }
  
    // 竞技场对手列表
    [Serializable, ProtoContract(Name = @"MsgArenaEnemy")]
    public class MsgArenaEnemy : ProtoBuf.Net.Msg
    {
        public MsgArenaEnemy()
        {
            MsgId = 1289263026;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Optional nested ArenaBaseInfo. Null means absent: nothing is written for it, and no
        /// instance is allocated until field 1 appears in the stream.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(1, IsRequired = false, Name = @"self", DataFormat = DataFormat.Default)]
        public ArenaBaseInfo self = null;
        /// <summary>
        /// Repeated nested ArenaBaseInfo entries. Unlike self, each entry read here is a freshly
        /// constructed instance.
        /// </summary>
        [ProtoMember(2, Name = @"enemys", DataFormat = DataFormat.Default)]
        public List<ArenaBaseInfo> enemys = new List<ArenaBaseInfo>();
        /// <summary>
        /// Decodes one optional nested record and one repeated run of nested records. Unknown
        /// numbers go to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            // An existing self instance is reused. ArenaBaseInfo.Read then
                            // overwrites only the fields present in this entry, and the rest keep
                            // their earlier values. A new instance is made only when self is null.
                            if (self == null)
                                self = new ArenaBaseInfo();
                            self.Read(reader);
                            // EndSubItem closes the bound opened for self, so the outer loop
                            // resumes at the parent's next header rather than inside the nested
                            // record.
                            ProtoReader.EndSubItem(token,reader);
                        }
                        break;
                    case (int)2:
                        // This captures field number 2 so the do-while below consumes only the
                        // consecutive enemy entries. A header with any other number is left for
                        // the outer loop.
                        int num = (int)reader.FieldNumber;
                        // Clear empties the list before appending, so enemies from a previous
                        // decode of this instance are not carried over.
                        enemys.Clear();
                        do
                        {
                            var token = ProtoReader.StartSubItem(reader);
                            // Each enemy gets a new ArenaBaseInfo, so the entries in the list
                            // never alias each other or self.
                            ArenaBaseInfo _item = new ArenaBaseInfo();
                            _item.Read(reader);
                            enemys.Add(_item);
                            ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(num));
                        break;
                    
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Writes self first as field 1 and then each enemy as field 2, which keeps the output in
        /// ascending field order.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // self is written only when non-null. Its header uses WireType.String because the
            // record is nested and length-delimited.
            if (self != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The nested object is passed to StartSubItem. The matching EndSubItem after
                // self.Write completes the length-prefixed record.
                var _token = ProtoWriter.StartSubItem(self, writer);
                {
                    self.Write(writer);
                }
                ProtoWriter.EndSubItem(_token, writer);
            }
            // A null enemys list is skipped. Otherwise each entry is written as its own field-2
            // record, so an empty list writes nothing.
            if (enemys != null)
            {
                foreach (var _item in enemys)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var _token = ProtoWriter.StartSubItem(_item, writer);
                    {
                        _item.Write(writer);
                    }
                    ProtoWriter.EndSubItem(_token, writer);
                }
            }
            return;
        }
    
    }
  
    // 请求挑战竞技场对手
    [Serializable, ProtoContract(Name = @"MsgReqChallengeArenaEnemy")]
    public class MsgReqChallengeArenaEnemy : ProtoBuf.Net.Msg
    {
        public MsgReqChallengeArenaEnemy()
        {
            MsgId = 1780576759;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Uses the same uint type and field number 1 as ArenaBaseInfo.mirror_id, so a value taken
        /// from an enemy entry can be assigned directly. A value of 0 is not sent.
        /// </summary>
        [DefaultValue(default(uint))]
        [ProtoMember(1, IsRequired = false, Name = @"mirror_id", DataFormat = DataFormat.TwosComplement)]
        public uint mirror_id = default(uint);
        /// <summary>
        /// Reads the single unsigned field 1. Any other number is routed to extend through the Lua
        /// environment.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        mirror_id = reader.ReadUInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // The field is skipped when mirror_id is 0, so a request built without setting it has
            // an empty body.
            if (!mirror_id.Equals(default(uint)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(mirror_id, writer);
            }
            return;
        }
    
    }
  
    // 挑战竞技场对手的返回
    [Serializable, ProtoContract(Name = @"MsgRespChallengeArenaEnemy")]
    public class MsgRespChallengeArenaEnemy : ProtoBuf.Net.Msg
    {
        public MsgRespChallengeArenaEnemy()
        {
            MsgId = 1451747264;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Because 0 is the default, a result of 0 is never written. A fresh reader sees it as its
        /// initial 0, so the two cases cannot be told apart on the wire.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public int result = default(int);
        /// <summary>
        /// Reads the single signed field 1, and any other field number goes into extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        result = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // Writes field 1 as a Variant header followed by the int32 value, and only when result
            // is nonzero.
            if (!result.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            return;
        }
    
    }
  
    // 请求领取奖励
    [Serializable, ProtoContract(Name = @"MsgReqArenaGetAward")]
    public class MsgReqArenaGetAward : ProtoBuf.Net.Msg
    {
        public MsgReqArenaGetAward()
        {
            MsgId = 2435836507;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Same field number and type as ArenaAward.config_id, so a config_id taken from an award
        /// entry can be sent unchanged.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"config_id", DataFormat = DataFormat.TwosComplement)]
        public int config_id = default(int);
        /// <summary>
        /// Reads only field 1. An unexpected number lands in extend rather than being lost.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        config_id = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // A config_id of 0 is omitted, leaving an empty body.
            if (!config_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(config_id, writer);
            }
            return;
        }
    
    }
  
    // 领取奖励返回领取的奖励config_id
    [Serializable, ProtoContract(Name = @"MsgRespArenaGetAward")]
    public class MsgRespArenaGetAward : ProtoBuf.Net.Msg
    {
        public MsgRespArenaGetAward()
        {
            MsgId = 1828639407;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Field 1 of this response has the same signed int32 layout as the request's config_id.
        /// Decoding either one yields the same value.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"config_id", DataFormat = DataFormat.TwosComplement)]
        public int config_id = default(int);
        /// <summary>
        /// Decodes config_id and routes any other field number through LuaProtoUtility into extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        config_id = reader.ReadInt32();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // Skips the field when config_id is 0, matching the DefaultValue attribute.
            if (!config_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(config_id, writer);
            }
            return;
        }
    
    }
  
    // 跳过战斗结果
    [Serializable, ProtoContract(Name = @"MsgArenaSkipBattle")]
    public class MsgArenaSkipBattle : ProtoBuf.Net.Msg
    {
        public MsgArenaSkipBattle()
        {
            MsgId = 3955204860;
        }
        /// <summary>
        /// This field stays null because the empty Read never assigns it.
        /// </summary>
        public LuaTable extend = null;
  
        /// <summary>
        /// The message has no fields, so Read and Write are both empty and its encoded body is zero
        /// bytes.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    
    }
  
    // 请求战报
    [Serializable, ProtoContract(Name = @"MsgReqArenaFightReport")]
    public class MsgReqArenaFightReport : ProtoBuf.Net.Msg
    {
        public MsgReqArenaFightReport()
        {
            MsgId = 2407121122;
        }
        public LuaTable extend = null;
  
        /// <summary>
        /// No declared fields: Read does not touch the reader, and Write below emits nothing.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        public override void Write(ProtoWriter writer)
        {
        }
    
    }
  
    // 战报
    [Serializable, ProtoContract(Name = @"MsgRespArenaFightReport")]
    public class MsgRespArenaFightReport : ProtoBuf.Net.Msg
    {
        public MsgRespArenaFightReport()
        {
            MsgId = 3690939818;
        }
        public LuaTable extend = null;

        /// <summary>
        /// Repeated nested ArenaFightRecord entries. Decoding and encoding of each entry are
        /// delegated to ArenaFightRecord's own Read and Write.
        /// </summary>
        [ProtoMember(1, Name = @"reports", DataFormat = DataFormat.Default)]
        public List<ArenaFightRecord> reports = new List<ArenaFightRecord>();

        /// <summary>
        /// Reads the single repeated field 1 and sends other numbers to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        // The field number 1 is captured so that consecutive report entries are
                        // read in one do-while. The first header with a different number ends the
                        // run.
                        int num = (int)reader.FieldNumber;
                        // Clear drops any reports from a previous decode of this instance before
                        // new entries are appended.
                        reports.Clear();
                        do
                        {
                            // The sub-item bound confines ArenaFightRecord.Read to one entry's
                            // bytes. EndSubItem restores the outer bound afterward.
                            var token = ProtoReader.StartSubItem(reader);
                            ArenaFightRecord _item = new ArenaFightRecord();
                            _item.Read(reader);
                            reports.Add(_item);
                            ProtoReader.EndSubItem(token,reader);
                        }
                        while (reader.TryReadFieldHeader(num));
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        public override void Write(ProtoWriter writer)
        {
            // A null list is treated like an empty one, and nothing is written.
            if (reports != null)
            {
                foreach (var _item in reports)
                {
                    // Each report gets its own field-1 header with WireType.String, and its body
                    // is bracketed by StartSubItem and EndSubItem so its length precedes it.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var _token = ProtoWriter.StartSubItem(_item, writer);
                    {
                        _item.Write(writer);
                    }
                    ProtoWriter.EndSubItem(_token, writer);
                }
            }
            return;
        }
    
    }
  
    // 宠物数据
    [Serializable, ProtoContract(Name = @"ArenaPetData")]
    public class ArenaPetData : ProtoBuf.Net.Msg
    {
        public ArenaPetData()
        {
            MsgId = 15960095;
        }
        public LuaTable extend = null;

        /// <summary>
        /// The first five fields are scalars that use the usual defaults: 0 for the ints and the
        /// empty string for name.
        /// </summary>
        [DefaultValue(default(int))]
        [ProtoMember(1, IsRequired = false, Name = @"pet_id", DataFormat = DataFormat.TwosComplement)]
        public int pet_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(3, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        public int model_id = default(int);

        [DefaultValue(default(int))]
        [ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement)]
        public int level = default(int);
        [DefaultValue("")]
        [ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = DataFormat.Default)]
        public string name = "";
        /// <summary>
        /// The byte-array fields use null, not an empty array, as the absent state. Write checks
        /// only for null, so a zero-length array is still emitted as a field with length 0.
        /// </summary>
        [DefaultValue((object)null)]
        [ProtoMember(6, IsRequired = false, Name = @"base_fight_attr_bytes", DataFormat = DataFormat.Default)]
        public byte[] base_fight_attr_bytes = null;
        [DefaultValue((object)null)]
        [ProtoMember(7, IsRequired = false, Name = @"combat_fight_attr_bytes", DataFormat = DataFormat.Default)]
        public byte[] combat_fight_attr_bytes = null;
        [DefaultValue((object)null)]
        [ProtoMember(8, IsRequired = false, Name = @"skill_sync_data_bytes", DataFormat = DataFormat.Default)]
        public byte[] skill_sync_data_bytes = null;
        [DefaultValue((object)null)]
        [ProtoMember(9, IsRequired = false, Name = @"extend_fight_attr_bytes", DataFormat = DataFormat.Default)]
        public byte[] extend_fight_attr_bytes = null;
        /// <summary>
        /// Reads four int32 fields, one string and four byte arrays. Any other number goes to
        /// extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            int field;
            extend = null;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case (int)1:
                        pet_id = reader.ReadInt32();
                        break;
                    case (int)2:
                        uid = reader.ReadInt32();
                        break;
                    case (int)3:
                        model_id = reader.ReadInt32();
                        break;
                    case (int)4:
                        level = reader.ReadInt32();
                        break;
                    case (int)5:
                        name = reader.ReadString();
                        break;
                    case (int)6:
                        // ReadBytes returns the raw length-delimited payload, and this class
                        // stores it without decoding its contents.
                        base_fight_attr_bytes = reader.ReadBytes();
                        break;
                    case (int)7:
                        combat_fight_attr_bytes = reader.ReadBytes();
                        break;
                    case (int)8:
                        skill_sync_data_bytes = reader.ReadBytes();
                        break;
                    case (int)9:
                        extend_fight_attr_bytes = reader.ReadBytes();
                        break;
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
            return;
        }

        /// <summary>
        /// Emits fields 1 through 9 in order. The ints are skipped at 0, name is skipped when
        /// empty, and the byte arrays are skipped when null.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (!pet_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_id, writer);
            }
            if (!uid.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(uid, writer);
            }
            if (!model_id.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            if (!level.Equals(default(int)))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            if (name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            // Each byte array uses WireType.String, meaning a length prefix followed by the raw
            // bytes. For example, a 3-byte array under field 6 is written as header 0x32, from (6
            // << 3) | 2, then the length 0x03, then the three bytes.
            if (base_fight_attr_bytes != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
            }
            if (combat_fight_attr_bytes != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
            }
            if (skill_sync_data_bytes != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(skill_sync_data_bytes, writer);
            }
            if (extend_fight_attr_bytes != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
            }
            return;
        }
    
    }
  

}
