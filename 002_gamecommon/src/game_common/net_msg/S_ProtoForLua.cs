/*
 * Ranking-related network messages that encode and decode themselves field by field through
 * protobuf-net's ProtoReader and ProtoWriter. Each class sets its MsgId in its constructor. Read
 * walks the field headers, assigns the field numbers it knows and passes every other field to
 * LuaProtoUtility, which collects them in a per-instance Lua table held in extend. Write emits
 * only fields that differ from their defaults; list fields go out as one length-delimited
 * sub-message per element, which Read rebuilds by calling the element type's own Read.
 * RankMsg_register binds message ids to types in MsgFactory.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Wraps a list of PlayerRankingList entries under field 1. Each entry is serialized by
    /// PlayerRankingList's own Read and Write, nested inside a length-delimited sub-item.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RLRankingListData")]
    public class RLRankingListData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers Read does not recognise, as a Lua table. It is set to null at
        /// the start of every Read and is created only when the first unknown field appears. Write
        /// never emits it, so unknown fields are not carried over when a message is re-sent.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Starts as an empty list so Read can call Clear and Add without a null check. Write still
        /// checks for null, because the field is public and can be reassigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"rankinglist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PlayerRankingList> rankinglist = new global::System.Collections.Generic.List<PlayerRankingList>();
        /// <summary>
        /// The MsgId assigned here is passed to LuaProtoUtility when unknown fields are read, so it
        /// must equal any id registered for this type.
        /// </summary>
        public RLRankingListData() { MsgId = 3859569015U; }

        /// <summary>
        /// Reads until ReadFieldHeader returns 0, which protobuf-net does at the end of the stream
        /// or at the end of the enclosing sub-item. Fields absent from the stream keep whatever
        /// values the instance already had.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Drops any table left over from an earlier Read on a reused instance, so extend
            // reflects only the current message.
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    // Field 1 repeats once per list element. Each occurrence is a length-delimited
                    // PlayerRankingList.
                    case 1:
                        // Records the current field number so the loop below can keep consuming
                        // headers for as long as they repeat that same number.
                        var key1 = reader.FieldNumber;
                        // The list is cleared before the first element of the run is added, so
                        // entries from a previous Read on the same instance do not remain.
                        rankinglist.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes. Inside the element's Read, ReadFieldHeader then returns
                            // 0 at the element's end instead of running into the next sibling.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value = new PlayerRankingList();
                            // The element parses its own fields. Any unknown ones go into that
                            // element's extend table, not into this message's table.
                            value.Read(reader);
                            rankinglist.Add(value);
                            // Restores the outer reader limit from the token. It must run after
                            // the element's Read, or the outer loop would still be bounded by the
                            // element's length.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(key1));
                        // TryReadFieldHeader consumes the next header only when its field number
                        // matches key1. For example, three back-to-back field 1 entries are read
                        // in one do-while pass, and a different header is left for the outer loop.
                        break;
                    // Any field number this class does not define is routed to the shared Lua
                    // environment instead of being skipped.
                    default:
                        // Depends on LuaManager.Instance already holding a Lua environment
                        // whenever a message with an unknown field is decoded.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The table is created lazily, so a message with no unknown fields never
                        // touches the Lua state.
                        if (extend == null)
                        {
                            // The table is created with this message's MsgId, which identifies
                            // which message type the Lua-side table belongs to.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // The helper receives the reader and the field id. It has to consume the
                        // field's payload, because the next ReadFieldHeader call expects to start
                        // at the following header.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits one field-1 entry per list element, in list order. An empty or null list writes
        /// nothing, which Read treats the same as a missing field.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (rankinglist != null)
            {
                var list = rankinglist;
                // Each element gets its own header rather than one packed block. Packing is not
                // possible for message-typed elements, and the header repetition is what
                // TryReadFieldHeader relies on when reading.
                foreach (var item in list)
                {
                    // WireType.String marks the element as length-delimited. The header byte for
                    // field 1 is (1 << 3) | 2 = 0x0A.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once the element's bytes are known, so item.Write must run between the two
                    // calls.
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Carries two opaque byte arrays under fields 1 and 2. Their contents are passed through
    /// without being parsed.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BaseRankingData")]
    public class BaseRankingData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Filled only with fields this class does not define; reset to null by every Read.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Null stands for "not present". Write skips the field when it is null, and Read leaves it
        /// untouched when the field is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"base_proto", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] base_proto;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"petstrdata", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] petstrdata;
        /// <summary>
        /// Sets the id used for this type when unknown fields are handed to LuaProtoUtility.
        /// </summary>
        public BaseRankingData() { MsgId = 2535411648U; }

        /// <summary>
        /// Each known field replaces the array outright. If a field appears twice, the last
        /// occurrence wins.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    // ReadBytes returns the length-delimited payload as a new array. An empty
                    // payload produces an empty array, not null.
                    case 1:
                        base_proto = reader.ReadBytes();
                        break;
                    case 2:
                        petstrdata = reader.ReadBytes();
                        break;
                    // Unknown fields are collected into extend in the same way as in every other
                    // message here.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes both arrays in field order. A zero-length array is still written, with length 0,
        /// because only null is skipped.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (base_proto != null)
            {
                // Field 1 with wire type String gives the header 0x0A, followed by the array
                // length as a varint and then the raw bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(base_proto, writer);
            }
            // Checked independently of base_proto, so either array can be sent on its own.
            if (petstrdata != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteBytes(petstrdata, writer);
            }
        }
    }

    /// <summary>
    /// A single ranking entry made of a string id and two 32-bit integers, all optional on the
    /// wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankingInfo")]
    public class RankingInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Defaults to the empty string rather than null, which matches the "" comparison Write
        /// uses to decide whether to emit the field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string uid = "";

        /// <summary>
        /// Encoded as a plain varint. For example, 300 becomes the header 0x10 (field 2, wire type
        /// 0) followed by the bytes AC 02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int value = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ontime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ontime = default(int);
        /// <summary>
        /// Sets the id handed to LuaProtoUtility for unknown fields of this type.
        /// </summary>
        public RankingInfo() { MsgId = 1211801700U; }

        /// <summary>
        /// Fields are assigned as they arrive, so their order on the wire does not matter. A field
        /// that is missing keeps its current value on a reused instance.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        uid = reader.ReadString();
                        break;
                    case 2:
                        // ReadInt32 decodes the varint Write produces. Negative values come back
                        // intact because they are written as sign-extended 64-bit varints.
                        value = reader.ReadInt32();
                        break;
                    case 3:
                        ontime = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Zero and the empty string are left out, so a RankingInfo holding only default values
        /// encodes to zero bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Uses reference-inequality semantics of string != "", which compares content in C#; a
            // value equal to "" is omitted.
            if (uid != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(uid, writer);
            }
            // A value of 0 is not sent. The reader cannot tell an explicit 0 from an absent field,
            // and both end up as 0 on a fresh instance.
            if (value != default(int))
            {
                // A negative int32 written as a varint takes 10 bytes, for example -1 is sent as
                // FF FF FF FF FF FF FF FF FF 01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }
            if (ontime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(ontime, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a list of RankingInfo under field 1. It uses the same sub-item scheme as
    /// RLRankingListData, with RankingInfo's own Read and Write handling each element.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankingInfoList")]
    public class RankingInfoList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Initialised non-null so Read can Clear and Add directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankingInfo> info = new global::System.Collections.Generic.List<RankingInfo>();
        /// <summary>
        /// Sets the id used for this type in the Lua unknown-field path.
        /// </summary>
        public RankingInfoList() { MsgId = 3563617737U; }

        /// <summary>
        /// Each run of consecutive field-1 headers rebuilds the list, one new RankingInfo per
        /// sub-item.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        // Saved so TryReadFieldHeader only continues while the next header is
                        // still field 1.
                        var key1 = reader.FieldNumber;
                        // Empties the list before the run, so the result holds only the elements
                        // decoded in this call.
                        info.Clear();
                        do
                        {
                            // Bounds the reader to the element's length prefix, so the nested
                            // RankingInfo.Read stops at the element boundary.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var value = new RankingInfo();
                            value.Read(reader);
                            info.Add(value);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(key1));
                        break;
                    // Unknown field numbers at this level go to this message's own extend table.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// One header and one length-delimited sub-item per element. For example, three entries
        /// produce three 0x0A headers, each followed by its own length and body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Protects against the public list having been set to null; an empty list writes no
            // bytes at all.
            if (info != null)
            {
                var list = info;
                foreach (var item in list)
                {
                    // The header must be written before StartSubItem, because the length prefix
                    // follows the header on the wire.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// A pet ranking row holding three integer fields and two string fields, each written only when
    /// it differs from its default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"PetRankInfo")]
    public class PetRankInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Fields 1, 3 and 4 are plain varint integers; fields 2 and 5 are length-delimited UTF-8
        /// strings.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_id = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner_name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"owner_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_career = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"owner_modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_modelid = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"pet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pet_name = "";
        /// <summary>
        /// Sets the id passed to LuaProtoUtility when this type meets an unknown field.
        /// </summary>
        public PetRankInfo() { MsgId = 1288608256U; }

        /// <summary>
        /// Assigns the five known fields by number, and any other number ends up in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        owner_id = reader.ReadInt32();
                        break;
                    case 2:
                        owner_name = reader.ReadString();
                        break;
                    case 3:
                        owner_career = reader.ReadInt32();
                        break;
                    case 4:
                        owner_modelid = reader.ReadInt32();
                        break;
                    case 5:
                        pet_name = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order and skips defaults, so a row holding only an
        /// owner_name encodes as just its field-2 header, the length and the string bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An owner_id of 0 is indistinguishable on the wire from an absent one.
            if (owner_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_id, writer);
            }
            // The string is encoded as UTF-8 behind a varint length, with the header (2 << 3) | 2
            // = 0x12.
            if (owner_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(owner_name, writer);
            }
            if (owner_career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_career, writer);
            }
            if (owner_modelid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_modelid, writer);
            }
            if (pet_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(pet_name, writer);
            }
        }
    }

    /// <summary>
    /// A currency ranking row with ten optional fields. Integers use varint encoding and strings
    /// use length-delimited UTF-8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CurrencyRankInfo")]
    public class CurrencyRankInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_id = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string owner_name = "";

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"owner_career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_career = default(int);

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"owner_modelid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_modelid = default(int);

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sparam = "";

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sparam2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sparam2 = "";

        /// <summary>
        /// Field 7 is read and written like the other integer fields: a varint that is omitted when
        /// it is 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"owner_vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_vip = default(int);

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transfer_level = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex = default(int);
        /// <summary>
        /// Sets the id passed to LuaProtoUtility for this type's unknown fields.
        /// </summary>
        public CurrencyRankInfo() { MsgId = 1433882519U; }

        /// <summary>
        /// Handles field numbers 1 to 10. Any other number, including one introduced later by a
        /// sender, is stored in extend rather than dropped.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        owner_id = reader.ReadInt32();
                        break;
                    case 2:
                        owner_name = reader.ReadString();
                        break;
                    case 3:
                        owner_career = reader.ReadInt32();
                        break;
                    case 4:
                        owner_modelid = reader.ReadInt32();
                        break;
                    case 5:
                        sparam = reader.ReadString();
                        break;
                    case 6:
                        sparam2 = reader.ReadString();
                        break;
                    case 7:
                        owner_vip = reader.ReadInt32();
                        break;
                    case 8:
                        guild_name = reader.ReadString();
                        break;
                    case 9:
                        transfer_level = reader.ReadInt32();
                        break;
                    case 10:
                        sex = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Each field is emitted only when it is non-zero or non-empty, so decoding on a fresh
        /// instance yields exactly the defaults for every omitted field.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (owner_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_id, writer);
            }
            if (owner_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(owner_name, writer);
            }
            if (owner_career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_career, writer);
            }
            if (owner_modelid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_modelid, writer);
            }
            if (sparam != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(sparam, writer);
            }
            if (sparam2 != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(sparam2, writer);
            }
            if (owner_vip != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(owner_vip, writer);
            }
            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (transfer_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(transfer_level, writer);
            }
            // For field 10 the header still fits in one byte: (10 << 3) | 0 = 0x50.
            if (sex != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
        }
    }

    /// <summary>
    /// Registers message types with MsgFactory under fixed ids. The value registered for each type
    /// shown here equals the one its constructor stores in MsgId.
    /// </summary>
    public class RankMsg_register
    {
        /// <summary>
        /// Must be called before the factory is asked to create these message types by id. Calling
        /// it again repeats the same id-to-type mappings.
        /// </summary>
        public static void Register()
        {
            // 2454041047U is the same value RankingListInfo's constructor writes into MsgId.
            MsgFactory.RegCreator<RankingListInfo>(2454041047U);
            MsgFactory.RegCreator<MsgRankingListInfoRequest>(1293252409U);
            MsgFactory.RegCreator<MsgRankingListInfoResponse>(28872670U);
            MsgFactory.RegCreator<RedPacketAutoId>(1873540042U);
        }
    }
    /// <summary>
    /// A general ranking row with sixteen optional fields, including an unsigned player id and a
    /// double-valued score.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RankingListInfo")]
    public class RankingListInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Unsigned, so it is written with WriteUInt32 and read back with ReadUInt32, never
        /// sign-extended.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int position = default(int);

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int career = default(int);

        /// <summary>
        /// The double is carried as an 8-byte little-endian Fixed64 value, not as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(double))]
        public double value = default(double);

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id = default(int);

        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"pet_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pet_name = "";

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"master_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string master_name = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"param1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int param1 = default(int);

        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mate_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mate_name = "";

        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mate_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int mate_id = default(int);

        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sparam = "";

        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vip = default(int);

        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";

        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"transfer_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int transfer_level = default(int);

        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sex = default(int);
        /// <summary>
        /// Sets the id used both in the Lua unknown-field path and in RankMsg_register.
        /// </summary>
        public RankingListInfo() { MsgId = 2454041047U; }

        /// <summary>
        /// Decodes fields 1 to 16 by number, with the reader method chosen to match the wire type
        /// Write uses for each field.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        position = reader.ReadInt32();
                        break;
                    case 3:
                        name = reader.ReadString();
                        break;
                    case 4:
                        career = reader.ReadInt32();
                        break;
                    case 5:
                        // ReadDouble consumes exactly 8 bytes. This matches the Fixed64 wire type
                        // Write uses for field 5.
                        value = reader.ReadDouble();
                        break;
                    case 6:
                        model_id = reader.ReadInt32();
                        break;
                    case 7:
                        pet_name = reader.ReadString();
                        break;
                    case 8:
                        master_name = reader.ReadString();
                        break;
                    case 9:
                        param1 = reader.ReadInt32();
                        break;
                    case 10:
                        mate_name = reader.ReadString();
                        break;
                    case 11:
                        mate_id = reader.ReadInt32();
                        break;
                    case 12:
                        sparam = reader.ReadString();
                        break;
                    case 13:
                        vip = reader.ReadInt32();
                        break;
                    case 14:
                        guild_name = reader.ReadString();
                        break;
                    case 15:
                        transfer_level = reader.ReadInt32();
                        break;
                    // Field 16 is the last known field. Anything numbered higher goes to the
                    // default branch.
                    case 16:
                        sex = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// Emits non-default fields in ascending order, from 1 to 16. Skipped fields cost no bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A playerid of 0 is left out, so receivers see 0 either way.
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (position != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(position, writer);
            }
            if (name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
            if (career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            // Only 0.0 is skipped. Since -0.0 == 0.0 is true in C#, negative zero is skipped too.
            if (value != default(double))
            {
                // The header is (5 << 3) | 1 = 0x29, followed by the 8 IEEE 754 bytes of the
                // value.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed64, writer);
                global::ProtoBuf.ProtoWriter.WriteDouble(value, writer);
            }
            if (model_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            if (pet_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(pet_name, writer);
            }
            if (master_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(master_name, writer);
            }
            if (param1 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(param1, writer);
            }
            if (mate_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(mate_name, writer);
            }
            if (mate_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(mate_id, writer);
            }
            if (sparam != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(sparam, writer);
            }
            if (vip != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(vip, writer);
            }
            if (guild_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
            }
            if (transfer_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(transfer_level, writer);
            }
            // Field numbers of 16 and above need a two-byte header.
            if (sex != default(int))
            {
                // For field 16 with wire type 0 the header is 16 << 3 = 128, which encodes as the
                // bytes 80 01.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
        }
    }

    /// <summary>
    /// A request carrying a player id and a rank id, each omitted when it is zero.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRankingListInfoRequest")]
    public class MsgRankingListInfoRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Unsigned varint, read with ReadUInt32 so that large values keep their full range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid = default(uint);

        /// <summary>
        /// Signed varint. A negative rank id takes 10 bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rankid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rankid = default(int);
        /// <summary>
        /// Matches the value registered for this type in RankMsg_register.
        /// </summary>
        public MsgRankingListInfoRequest() { MsgId = 1293252409U; }

        /// <summary>
        /// Reads the two known fields, and any other field number is collected into extend through
        /// the Lua environment.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldid;
            while ((fieldid = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldid)
                {
                    case 1:
                        playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        rankid = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldid);
                        break;
                }
            }
        }

        /// <summary>
        /// If both fields are zero the request encodes to zero bytes, which the receiver decodes as
        /// playerid 0 and rankid 0.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The header for field 1 with wire type 0 is 0x08, followed by playerid as an unsigned
            // varint.
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (rankid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rankid, writer);
            }
        }
    }
}
