/*
 * Declares protobuf message classes for mirror data: a fight record, a pet snapshot, an attendant
 * snapshot, a full MirrorData record that nests the other three, a smaller MirrorBaseInfo, and an
 * empty refresh request. Every class derives from ProtoBuf.Net.Msg and sets its own MsgId in its
 * constructor. Each class except the empty request codes Read and Write by hand with ProtoReader
 * and ProtoWriter, reusing the field numbers declared in its ProtoMember attributes. Write skips
 * fields that hold zero, the empty string or null, and Read assigns only the fields it meets. When
 * Read meets a field number it does not know, it passes that field to LuaProtoUtility, which
 * stores it in a Lua table held in the public extend field. MirrorData.Read and Write recurse into
 * the nested classes, bounding each nested message with a SubItemToken.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg {
    /// <summary>
    /// One fight entry with four scalar fields. MirrorData carries a list of these as repeated
    /// field 14, and each entry is read and written as a length-delimited sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MirrorFightRecord")]
    public class MirrorFightRecord : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table that holds fields whose numbers Read has no case for. It stays null after any
        /// Read that met no such field, and Write never serializes it, so these fields are not sent
        /// on by Write.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// The number 1 here must match case 1 in Read and the header number 1 in Write. The
        /// DefaultValue of 0 matches the value that Write skips, so a field set to 0 is never put
        /// on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"enemy_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string enemy_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"fight_mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int fight_mode;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"current_arena_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int current_arena_cup;

        /// <summary>
        /// Sets the message id. The unknown-field branch of Read passes MsgId to LuaProtoUtility,
        /// so it must be set before Read runs, and the constructor guarantees this.
        /// </summary>
        public MirrorFightRecord()
        {
            MsgId = 2285767834;
        }

        /// <summary>
        /// Fills this instance from the reader. Fields absent from the stream keep whatever value
        /// the instance already had; only extend is reset.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Clears Lua data left by an earlier Read on a reused instance. Without this, fields
            // from a previous message would stay mixed into the new one; the scalar fields are not
            // reset the same way.
            extend = null;
            // ReadFieldHeader returns 0 when the current message, or the enclosing sub-item, has
            // no more data, and that ends the loop. Each case reads exactly one value, so the next
            // call lands on the next header.
            while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    // ReadInt32 decodes the varint written by WriteInt32. A later occurrence of
                    // field 1 in the same stream overwrites an earlier one.
                    this.result = reader.ReadInt32();
                    break;
                case 2:
                    // Replaces the whole string. An empty string on the wire and a missing field
                    // give the same result here.
                    this.enemy_name = reader.ReadString();
                    break;                
                case 3:
                    this.fight_mode = reader.ReadInt32();
                    break;
                case 4:
                    this.current_arena_cup = reader.ReadInt32();
                    break;
                default:
                    // This branch handles any field number other than 1 to 4. It needs
                    // LuaManager.Instance and its LuaEnv to exist when such a field arrives.
                    var luaenv = LuaManager.Instance.LuaEnv;
                    // The table is created only when the first unknown field arrives, so messages
                    // that hold only known fields never touch the Lua state.
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    // Passes the reader, the shared table, this message's MsgId and the current
                    // field number to the Lua helper. Every unknown field of one message goes into
                    // the same table.
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, reader.FieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes the fields in ascending number order, and only those that differ from their
        /// defaults. A record with all-default values therefore writes zero bytes.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // Example: result 3 is written as key byte 0x08 (field 1 shifted left three bits, with
            // wire type 0 for Variant) followed by 0x03. When result is 0, nothing is written and
            // the receiver reads the default 0.
            if (result != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(result, writer);
            }
            // A string is written with WireType.String, which means a length prefix followed by
            // UTF-8 bytes. An empty name is skipped entirely.
            if (enemy_name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(enemy_name, writer);
            }            if (fight_mode != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(fight_mode, writer);
            }
            // Negative values are still written. For example, -1 becomes a ten-byte varint,
            // because an int32 written as Variant is sign-extended to 64 bits.
            if (current_arena_cup != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(current_arena_cup, writer);
            }
        }
    }

    /// <summary>
    /// Pet snapshot. MirrorData holds at most one of these, as field 16. It carries the same kind
    /// of opaque byte blobs that MirrorData and MirrorAttendantData carry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MirrorPetData")]
    public class MirrorPetData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds unknown fields exactly as MirrorFightRecord.extend does. It is reset at the start
        /// of each Read and ignored by Write.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int pet_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int uid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int model_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        /// <summary>
        /// An opaque byte payload. This class only copies it in and out as length-delimited bytes
        /// and never parses it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"base_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] base_fight_attr_bytes;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"combat_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] combat_fight_attr_bytes;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"skill_sync_data_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] skill_sync_data_bytes;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"extend_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] extend_fight_attr_bytes;

        /// <summary>
        /// Sets the id that the unknown-field branch of Read passes to the Lua helpers.
        /// </summary>
        public MirrorPetData()
        {
            MsgId = 1644529006;
        }

        /// <summary>
        /// Works like MirrorFightRecord.Read, with cases 1 to 9. Anything outside that range goes
        /// to extend.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    this.pet_id = reader.ReadInt32();
                    break;
                case 2:
                    this.uid = reader.ReadInt32();
                    break;
                case 3:
                    this.model_id = reader.ReadInt32();
                    break;                
                case 4:
                    this.level = reader.ReadInt32();
                    break;
                case 5:
                    this.name = reader.ReadString();
                    break;
                case 6:
                    // ReadBytes replaces the field with the array taken from the stream. It does
                    // not append to any earlier array.
                    this.base_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 7:
                    this.combat_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 8:
                    this.skill_sync_data_bytes = reader.ReadBytes();
                    break;
                case 9:
                    this.extend_fight_attr_bytes = reader.ReadBytes();
                    break;
                default:
                    // Same fallback as in the other classes: unknown numbers go into a Lua table
                    // that is created on first use.
                    var luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, reader.FieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes the scalar fields first, then the four byte blobs, in field order 1 to 9.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (pet_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(pet_id, writer);
            }
            if (uid != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(uid, writer);
            }
            if (model_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
            }            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }            if (base_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
            }
            if (combat_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
            }
            if (skill_sync_data_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteBytes(skill_sync_data_bytes, writer);
            }
            if (extend_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
            }
        }
    }

    /// <summary>
    /// The full mirror record. It holds scalar stats and byte blobs, plus three nested kinds: a
    /// list of MirrorFightRecord, an optional MirrorPetData, and a list of MirrorAttendantData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MirrorData")]
    public class MirrorData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-field table, with the same rules as in the other classes: created lazily in Read
        /// and never written by Write.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mirror_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mirror_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int combat;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int level;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int career;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int model_id;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mirror_arena_score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mirror_arena_score;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"base_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] base_fight_attr_bytes;

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"combat_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] combat_fight_attr_bytes;

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"skill_sync_data_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] skill_sync_data_bytes;

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"extend_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] extend_fight_attr_bytes;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"arena_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int arena_cup;

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string guild_name = "";
        /// <summary>
        /// This attribute declares neither IsRequired nor DefaultValue. The list is created here so
        /// that Read can call Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(14, Name = @"fight_records", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::game_common.net_msg.MirrorFightRecord> fight_records = new List<global::game_common.net_msg.MirrorFightRecord>();

        /// <summary>
        /// Opaque byte blob, handled like the other byte[] fields. It is written only when it is
        /// not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"cur_dye_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] cur_dye_bytes;

        /// <summary>
        /// Stays null until field 16 is read or the caller assigns it. Write checks for null before
        /// writing it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"pet_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((string)null)]
        public MirrorPetData pet_data;

        /// <summary>
        /// Repeated attendant entries, created here for the same reason as fight_records. Read
        /// fills the list through case 17.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, Name = @"attendant_datas", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<global::game_common.net_msg.MirrorAttendantData> attendant_datas = new List<global::game_common.net_msg.MirrorAttendantData>();

        /// <summary>
        /// Sets the id that the default branch of Read passes to LuaProtoUtility.
        /// </summary>
        public MirrorData()
        {
            MsgId = 3926539140;
        }

        /// <summary>
        /// Handles 17 field numbers. Three of them (14, 16 and 17) hold nested messages and need
        /// sub-item handling; everything else is a scalar, a string or bytes.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            // Resets only the Lua table. The lists and pet_data keep their contents unless their
            // own fields appear in this stream.
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    this.mirror_id = reader.ReadInt32();
                    break;
                case 2:
                    this.name = reader.ReadString();
                    break;
                case 3:
                    this.combat = reader.ReadInt32();
                    break;                
                case 4:
                    this.level = reader.ReadInt32();
                    break;
                case 5:
                    this.career = reader.ReadInt32();
                    break;
                case 6:
                    this.model_id = reader.ReadInt32();
                    break;
                case 7:
                    this.mirror_arena_score = reader.ReadInt32();
                    break;
                case 8:
                    this.base_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 9:
                    this.combat_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 10:
                    this.skill_sync_data_bytes = reader.ReadBytes();
                    break;
                case 11:
                    this.extend_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 12:
                    this.arena_cup = reader.ReadInt32();
                    break;
                case 13:
                    this.guild_name = reader.ReadString();
                    break;
                // Repeated field 14: each entry arrives as its own field-14 header followed by a
                // length-delimited MirrorFightRecord.
                case 14:
                {
                    // Keeps the field number so that the loop below keeps reading only while the
                    // next header repeats this same number.
                    var num = reader.FieldNumber;
                    // Empties the list so that it ends up holding just the entries of this run. If
                    // field 14 never appears, the list is left untouched.
                    this.fight_records.Clear();
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to this
                        // entry. That makes the nested Read loop stop at the entry's end instead
                        // of consuming the outer message's remaining fields.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Each entry gets a fresh instance, so values from one record never carry
                        // over into the next.
                        var item = new MirrorFightRecord();
                        item.Read(reader);
                        this.fight_records.Add(item);
                        // Restores the outer message's limit. It must follow item.Read and come
                        // before the next header is read.
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(num));
                    // Example: three field-14 entries followed by field 15 are all added in one
                    // pass through this case. TryReadFieldHeader then rejects the field-15 header,
                    // which leaves it for the outer loop.
                    break;
                }
                case 15:
                    this.cur_dye_bytes = reader.ReadBytes();
                    break;
                // A single nested message, bounded by a sub-item exactly like each list entry.
                case 16:
                {
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    // Reuses an existing pet_data instead of replacing it. Fields absent from the
                    // incoming pet message therefore keep the values the old object had.
                    if (this.pet_data == null)
                        this.pet_data = new game_common.net_msg.MirrorPetData();
                    this.pet_data.Read(reader);
                    // Closes the pet sub-item so that the outer loop continues right after the
                    // nested message.
                    ProtoReader.EndSubItem(token, reader);
                    break;
				}
                // Same pattern as case 14, applied to MirrorAttendantData under field number 17.
                case 17:
                {
                    var num1 = reader.FieldNumber;
                    // The attendant list is cleared only when field 17 appears in this stream.
                    this.attendant_datas.Clear();
                    do
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        var item = new MirrorAttendantData();
                        item.Read(reader);
                        this.attendant_datas.Add(item);
                        ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(num1));
                    break;
                }
                // Any number outside 1 to 17 lands here and is stored in the Lua table.
                default:
                    var luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, reader.FieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes fields 1 to 17 in order. Scalars, strings and blobs are skipped at their
        /// defaults, and the nested messages are written as sub-items.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (mirror_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mirror_id, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }            if (combat != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
            }
            if (level != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }            if (career != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if (model_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
            }
            if (mirror_arena_score != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mirror_arena_score, writer);
            }            if (base_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
            }
            if (combat_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
            }
            if (skill_sync_data_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteBytes(skill_sync_data_bytes, writer);
            }
            if (extend_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
            }            if (arena_cup != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(arena_cup, writer);
            }
            if (guild_name != "")
            {
                ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                ProtoWriter.WriteString(guild_name, writer);
            }
            // Writes one header plus one length-delimited sub-message per record. An empty list
            // writes nothing, so on a reused receiver a missing field 14 leaves its old list in
            // place.
            if (fight_records != null)
            {
                foreach (var item in fight_records)
                {
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once item.Write has finished. Both calls must wrap item.Write in exactly
                    // this order.
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (cur_dye_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
                ProtoWriter.WriteBytes(cur_dye_bytes, writer);
            }
            // A non-null pet whose fields are all default is still sent, as its header followed by
            // a zero-length body.
            if (pet_data != null)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(pet_data, writer);
                pet_data.Write(writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            // Attendants are written as repeated field 17, with the same per-item framing used for
            // fight_records.
            if (attendant_datas != null)
            {
                foreach (var item in attendant_datas)
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// A smaller mirror record holding only scalar fields and a name. It has no byte blobs and no
    /// nested messages.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MirrorBaseInfo")]
    public class MirrorBaseInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-field table. It is created lazily by Read and ignored by Write.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"mirror_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int mirror_id;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string name = "";

        /// <summary>
        /// Here level is unsigned, unlike the int level fields in the other classes. Read uses
        /// ReadUInt32 and Write uses WriteUInt32 so that both sides agree.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint level;        

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int model_id;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int career;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"combat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int combat;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"arena_cup", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int arena_cup;

        /// <summary>
        /// Sets the id used by the Lua fallback in Read.
        /// </summary>
        public MirrorBaseInfo()
        {
            MsgId = 3043281255;
        }

        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    this.mirror_id = reader.ReadInt32();
                    break;
                case 2:
                    this.name = reader.ReadString();
                    break;
                case 3:
                    // A uint level of 70, for example, is written and read back as the one-byte
                    // varint 0x46.
                    this.level = reader.ReadUInt32();
                    break;
                case 4:
                    this.model_id = reader.ReadInt32();
                    break;
                case 5:
                    this.career = reader.ReadInt32();
                    break;
                case 6:
                    this.combat = reader.ReadInt32();
                    break;
                case 7:
                    this.arena_cup = reader.ReadInt32();
                    break;
                // Numbers other than 1 to 7 go to the Lua table.
                default:
                    var luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, reader.FieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes fields 1 to 7 in order, omitting any field that is zero or empty.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (mirror_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(mirror_id, writer);
            }
            if (name != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }            if (level != 0)
            {
                // The zero check works the same for uint: a level of 0 is not sent.
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(level, writer);
            }            if (model_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(model_id, writer);
            }
            if (career != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(career, writer);
            }
            if (combat != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(combat, writer);
            }
            if (arena_cup != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(arena_cup, writer);
            }
        }
    }

    /// <summary>
    /// Attendant snapshot carrying field numbers 1, 6, 7 and 9 only. If a stream carries numbers 2
    /// to 5 or 8, Read sends them to the Lua table.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MirrorAttendantData")]
    public class MirrorAttendantData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Unknown-field table, which here also collects the numbers that this class skips.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"attendant_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int attendant_id;

        /// <summary>
        /// Byte blob kept at field number 6, the same number the matching blob has in
        /// MirrorPetData.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"base_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] base_fight_attr_bytes;

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"combat_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] combat_fight_attr_bytes;        

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"extend_fight_attr_bytes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue((object)null)]
        public byte[] extend_fight_attr_bytes;

        /// <summary>
        /// Sets the id that is passed to LuaProtoUtility for fields this class does not know.
        /// </summary>
        public MirrorAttendantData()
        {
            MsgId = 1764752555;
        }

        /// <summary>
        /// Handles only cases 1, 6, 7 and 9. Every other number takes the default branch.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            switch (reader.FieldNumber)
            {
                case 1:
                    this.attendant_id = reader.ReadInt32();
                    break;                
                case 6:
                    this.base_fight_attr_bytes = reader.ReadBytes();
                    break;
                case 7:
                    this.combat_fight_attr_bytes = reader.ReadBytes();
                    break;                
                case 9:
                    this.extend_fight_attr_bytes = reader.ReadBytes();
                    break;
                // Anything not listed above, including the skipped numbers, is stored in extend.
                default:
                    var luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, reader.FieldNumber);
                    break;
            }
        }

        /// <summary>
        /// Writes the four known fields in numeric order, omitting zero and null values.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (attendant_id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(attendant_id, writer);
            }            if (base_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteBytes(base_fight_attr_bytes, writer);
            }
            if (combat_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteBytes(combat_fight_attr_bytes, writer);
            }            if (extend_fight_attr_bytes != null)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteBytes(extend_fight_attr_bytes, writer);
            }
        }
    }

    /// <summary>
    /// A request with no fields of its own. Only its MsgId distinguishes it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgReqRefreshMirrorArenaEnemy")]
    public class MsgReqRefreshMirrorArenaEnemy : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Declared like the other classes' extend field, but never assigned by this class.
        /// </summary>
        public XLua.LuaTable extend;        

        /// <summary>
        /// Sets the id of this request message.
        /// </summary>
        public MsgReqRefreshMirrorArenaEnemy()
        {
            MsgId = 4119719535;
        }

        /// <summary>
        /// Does not call ReadFieldHeader, so it takes nothing from the reader. extend stays
        /// unchanged.
        /// </summary>
        public override void Read(ProtoReader reader)
        {
        }

        /// <summary>
        /// Writes nothing, which makes the serialized body of this request empty.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            
        }
    }
}
