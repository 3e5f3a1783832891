/*
 * Defines protobuf message classes, each a subclass of ProtoBuf.Net.Msg with hand-written Read and
 * Write methods built on protobuf-net's ProtoReader and ProtoWriter. Each constructor sets a
 * MsgId. Read walks field headers until the reader returns 0 and stores known field numbers in
 * typed fields. Any other field number goes to LuaProtoUtility, which fills a Lua table held in
 * extend; that table is created at most once per Read. Write emits the typed fields in ascending
 * field order and skips any field at its default, so zero or empty values never reach the wire.
 * MsgShowWishInfoResponse nests VisitInfo messages as length-delimited sub-items, and each item is
 * handled by its own Read and Write.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Request with two int32 fields, type in field 1 and pet_uid in field 2, both encoded as
    /// varints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgFeedPetRequest")]
    [global::System.Serializable]
    public class MsgFeedPetRequest : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Lua table for fields that have no typed member in this class. It is null unless the last
        /// Read met such a field, and Write never serializes it.
        /// </summary>
        public global::XLua.LuaTable extend;

        public MsgFeedPetRequest()
            : base()
        {
            // Fixed identifier for this message type, different from the value set by every other
            // class in this namespace. It also keys the Lua table created for unknown fields.
            MsgId = 237319505U;
        }
        /// <summary>
        /// The ProtoMember number must match the case label in Read and the header number in Write.
        /// DefaultValue 0 mirrors Write's rule of omitting zero.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_uid;

        /// <summary>
        /// Decodes one message from the reader's current position. It returns when the reader
        /// reports no further header, either at the end of the input or at the end of an enclosing
        /// sub-item.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so that a table from an earlier Read on this instance does not carry
            // over. Typed fields are not reset, so a field absent from this input keeps its
            // previous value.
            extend = null;
            int fieldNumber;
            // ReadFieldHeader returns 0 when there is nothing left to read, which ends the loop. A
            // positive value is the field number whose header was just consumed.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // If field 1 appears more than once in the input, each later value
                        // overwrites the earlier one.
                        type = reader.ReadInt32();
                        break;
                    case 2:
                        pet_uid = reader.ReadInt32();
                        break;
                    default:
                        // Any other field number goes to Lua instead of being skipped. For
                        // example, field 3 has no member in this class, so it lands here.
                        global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            // The table is created lazily and at most once per Read, keyed by
                            // MsgId. A message holding only fields 1 and 2 therefore leaves extend
                            // null.
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        // ReadFieldItem has to consume the field's payload, because the loop
                        // expects the reader to sit at the next header afterwards.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes field 1 and then field 2, each as a header followed by a varint, and skips zero
        /// values. Example: type 0 and pet_uid 5 produce only the header byte 0x10 (field 2 shifted
        /// left 3, wire type 0) followed by 0x05.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero is omitted because a fresh instance that finds no field 1 already holds 0, so
            // the value still round-trips.
            if (type != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // A negative int32 is sign-extended to 64 bits under the protobuf varint rules, so
                // it takes 10 bytes on the wire.
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (pet_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_uid, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with a single int32 result in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgFeedPetResponse")]
    [global::System.Serializable]
    public class MsgFeedPetResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgFeedPetResponse()
            : base()
        {
            MsgId = 1116886774U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        /// <summary>
        /// Same decoding scheme as the two-field classes, but with an if/else instead of a switch
        /// because only field 1 is known.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    // The Lua environment is fetched only when an unknown field appears. Decoding
                    // a message that holds just result never touches it.
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A result of 0 produces an empty body, and decoding that body into a new instance
            // yields result 0 again.
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Same wire layout as MsgFeedPetRequest: type in field 1 and pet_uid in field 2, both int32.
    /// Only MsgId differs.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgTrainPetRequest")]
    [global::System.Serializable]
    public class MsgTrainPetRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgTrainPetRequest()
            : base()
        {
            MsgId = 1594997371U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pet_uid;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Dropping the old table here means an instance reused across several buffers only
            // exposes unknown fields from the latest one.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        type = reader.ReadInt32();
                        break;
                    case 2:
                        pet_uid = reader.ReadInt32();
                        break;
                    default:
                        global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            // The same table collects every unknown field in this Read, because it
                            // is created only on the first one.
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Field order on the wire follows the order of these checks, type before pet_uid, and not
        /// the order of the ProtoMember declarations.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (type != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (pet_uid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pet_uid, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with one int32 result in field 1, decoded and encoded the same way as
    /// MsgFeedPetResponse.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgTrainPetResponse")]
    [global::System.Serializable]
    public class MsgTrainPetResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgTrainPetResponse()
            : base()
        {
            MsgId = 2574822319U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // extend is reset even when the new buffer holds only field 1, so a stale table from
            // an earlier decode never survives into this one.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Message with no fields: Read consumes nothing and Write emits nothing, so its body on the
    /// wire is empty and only MsgId tells it apart.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgCookRequest")]
    [global::System.Serializable]
    public class MsgCookRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgCookRequest()
            : base()
        {
            MsgId = 801715195U;
        }

        /// <summary>
        /// Unlike the classes with fields, this Read does not touch extend, so extend keeps
        /// whatever value it already had.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with one int32 result in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgCookResponse")]
    [global::System.Serializable]
    public class MsgCookResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgCookResponse()
            : base()
        {
            MsgId = 1957752838U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    // Each unknown field is passed with its own field number, so several distinct
                    // unknown fields can sit side by side in the one table.
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Negative results are written like any nonzero value; only exactly 0 is left out.
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request with no fields; both serialization methods are no-ops.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRestInfoRequest")]
    [global::System.Serializable]
    public class MsgRestInfoRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgRestInfoRequest()
            : base()
        {
            MsgId = 4189667009U;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with two int32 fields, stay_point in field 1 and vigor_point in field 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRestInfoResponse")]
    [global::System.Serializable]
    public class MsgRestInfoResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgRestInfoResponse()
            : base()
        {
            MsgId = 2993314233U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stay_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stay_point;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"vigor_point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int vigor_point;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                // The case labels must stay in step with the ProtoMember numbers declared above. A
                // mismatch would route a field into extend instead of its typed member.
                switch (fieldNumber)
                {
                    case 1:
                        stay_point = reader.ReadInt32();
                        break;
                    case 2:
                        vigor_point = reader.ReadInt32();
                        break;
                    default:
                        global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Example: stay_point 3 and vigor_point 0 write only the bytes 0x08 0x03. Reading them
            // back into a new instance gives vigor_point 0.
            if (stay_point != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(stay_point, writer);
            }
            if (vigor_point != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(vigor_point, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request with no fields, identified only by its MsgId.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRestRequest")]
    [global::System.Serializable]
    public class MsgRestRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgRestRequest()
            : base()
        {
            MsgId = 3103533787U;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with an int32 result in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgRestResponse")]
    [global::System.Serializable]
    public class MsgRestResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgRestResponse()
            : base()
        {
            MsgId = 1330243031U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // As in the other single-field responses, only extend is cleared; result keeps its old
            // value if field 1 is missing from this input.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request with one int32 field, master_id, in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgMakeWishRequest")]
    [global::System.Serializable]
    public class MsgMakeWishRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgMakeWishRequest()
            : base()
        {
            MsgId = 2072560575U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int master_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    master_id = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A master_id of 0 cannot be told apart on the wire from an absent field, because
            // Write skips it.
            if (master_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with an int32 result in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgMakeWishResponse")]
    [global::System.Serializable]
    public class MsgMakeWishResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgMakeWishResponse()
            : base()
        {
            MsgId = 89470079U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Same single-field layout as MsgMakeWishRequest: master_id as an int32 in field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgShowWishInfoRequest")]
    [global::System.Serializable]
    public class MsgShowWishInfoRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgShowWishInfoRequest()
            : base()
        {
            MsgId = 3477312257U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int master_id;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    master_id = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (master_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Record with a name string, two int32 fields and a uint32 visit_id. It derives from Msg,
    /// carries its own MsgId, and is also read and written as an element of
    /// MsgShowWishInfoResponse.visit_list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "VisitInfo")]
    [global::System.Serializable]
    public class VisitInfo : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public VisitInfo()
            : base()
        {
            MsgId = 4043419053U;
        }
        /// <summary>
        /// Starts as an empty string rather than null, which matches its DefaultValue and the
        /// empty-string check in Write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string player_name = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"visit_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int visit_time;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"can_be_visited", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int can_be_visited;

        /// <summary>
        /// Unsigned, so it uses ReadUInt32 and WriteUInt32; values above int.MaxValue are
        /// representable here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"visit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint visit_id;

        /// <summary>
        /// When MsgShowWishInfoResponse.Read calls this inside a sub-item, ReadFieldHeader returns
        /// 0 at the end of that sub-item. The loop therefore stops at the entry boundary, not at
        /// the end of the whole message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // ReadString decodes a length-delimited UTF-8 string, as the protobuf
                        // string type requires.
                        player_name = reader.ReadString();
                        break;
                    case 2:
                        visit_time = reader.ReadInt32();
                        break;
                    case 3:
                        can_be_visited = reader.ReadInt32();
                        break;
                    case 4:
                        visit_id = reader.ReadUInt32();
                        break;
                    default:
                        global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            // Unknown fields inside a visit entry go to a table keyed by
                            // VisitInfo's own MsgId, not by the MsgId of the enclosing response.
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An empty name is omitted. The reader then leaves player_name at its initial empty
            // value on a fresh instance, so the name round-trips.
            if (player_name != "")
            {
                // WireType.String is protobuf's length-delimited wire type, used for both strings
                // and sub-messages.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            if (visit_time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(visit_time, writer);
            }
            if (can_be_visited != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(can_be_visited, writer);
            }
            // Compared with 0U because the field is unsigned. Any nonzero value, including ones
            // above int.MaxValue, is written.
            if (visit_id != 0U)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(visit_id, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with six int32 fields numbered 1 to 6 and a repeated list of VisitInfo in field 7.
    /// Each list entry is a length-delimited sub-message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgShowWishInfoResponse")]
    [global::System.Serializable]
    public class MsgShowWishInfoResponse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgShowWishInfoResponse()
            : base()
        {
            MsgId = 691560868U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"master_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int master_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"finish_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int finish_flag;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"remain_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remain_time;

        /// <summary>
        /// Has no IsRequired or DefaultValue because a repeated field is simply absent when empty.
        /// It starts as an empty list so Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, Name=@"visit_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<VisitInfo> visit_list = new global::System.Collections.Generic.List<VisitInfo>();

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        master_id = reader.ReadInt32();
                        break;
                    case 3:
                        level = reader.ReadInt32();
                        break;
                    case 4:
                        exp = reader.ReadInt32();
                        break;
                    case 5:
                        finish_flag = reader.ReadInt32();
                        break;
                    case 6:
                        remain_time = reader.ReadInt32();
                        break;
                    case 7:
                        // Keeps the field number (7) so that TryReadFieldHeader below continues
                        // only while the next header is another visit_list entry.
                        int listField = reader.FieldNumber;
                        // Clearing here means each run of consecutive field-7 entries replaces the
                        // list. With headers 7, 7, 2, 7, the list ends with one item, the one from
                        // the last run.
                        visit_list.Clear();
                        do
                        {
                            // StartSubItem reads the entry's length prefix and limits the reader
                            // to it, so item.Read stops at the end of the entry. EndSubItem must
                            // be called with this same token to restore the outer limit.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new instance is created for each entry, so values cannot leak from
                            // one entry into the next, given that Read leaves absent fields
                            // unchanged.
                            VisitInfo item = new VisitInfo();
                            item.Read(reader);
                            visit_list.Add(item);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(listField));
                        break;
                    default:
                        global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes the scalar fields in order 1 to 6, then one field-7 record for each list item, in
        /// list order.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (master_id != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
            }
            if (level != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
            }
            if (exp != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(exp, writer);
            }
            if (finish_flag != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(finish_flag, writer);
            }
            if (remain_time != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(remain_time, writer);
            }
            // A null or empty list writes nothing for field 7, and a reader decoding that output
            // ends up with an empty list.
            if (visit_list != null)
            {
                foreach (VisitInfo item in visit_list)
                {
                    // Each item gets its own header because repeated sub-messages are written as
                    // one field-7 record per element, not packed together.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap item.Write so the writer can prefix the
                    // entry with its byte length, which the reader's StartSubItem needs in order
                    // to find where the entry ends.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request with no fields; its body on the wire is always empty.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgGetWishLevelRewardRequest")]
    [global::System.Serializable]
    public class MsgGetWishLevelRewardRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgGetWishLevelRewardRequest()
            : base()
        {
            MsgId = 2229921766U;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Response with one int32 result in field 1. The class and contract name are spelled Repsonse,
    /// so anything that looks the message up by name must use that spelling.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgGetWishLevelRewardRepsonse")]
    [global::System.Serializable]
    public class MsgGetWishLevelRewardRepsonse : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgGetWishLevelRewardRepsonse()
            : base()
        {
            MsgId = 3593057397U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            // Same loop shape as the other result-only responses: field 1 fills result and every
            // other field goes through the Lua table.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    result = reader.ReadInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request carrying pet_uid as an unsigned 32-bit varint in field 1, whereas MsgFeedPetRequest
    /// uses an int32 pet_uid.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgMovePetToHousePetDepRequest")]
    [global::System.Serializable]
    public class MsgMovePetToHousePetDepRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgMovePetToHousePetDepRequest()
            : base()
        {
            MsgId = 2588859076U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pet_uid;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // The uint field is read with ReadUInt32, so values from 2147483648 upward arrive
            // unchanged instead of wrapping to negative.
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    pet_uid = reader.ReadUInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Example: pet_uid 300 is written as the header 0x08 followed by the varint bytes 0xAC
            // 0x02, that is the low seven bits 0x2C with the continuation bit set, then 300
            // shifted right 7, which is 2.
            if (pet_uid != 0U)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(pet_uid, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Same layout as MsgMovePetToHousePetDepRequest, an unsigned pet_uid in field 1; only MsgId
    /// differs.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgMovePetToNormalPetDepRequest")]
    [global::System.Serializable]
    public class MsgMovePetToNormalPetDepRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgMovePetToNormalPetDepRequest()
            : base()
        {
            MsgId = 916963343U;
        }
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pet_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint pet_uid;

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                if (fieldNumber == 1)
                {
                    pet_uid = reader.ReadUInt32();
                }
                else
                {
                    global::XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                    {
                        extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldNumber);
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Only a pet_uid of exactly 0 is left out; every other unsigned value produces a
            // field-1 record.
            if (pet_uid != 0U)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(pet_uid, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Request with no fields, so its Read and Write do nothing and only MsgId identifies it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = "MsgShowLockFurnitureMoveRequest")]
    [global::System.Serializable]
    public class MsgShowLockFurnitureMoveRequest : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;

        public MsgShowLockFurnitureMoveRequest()
            : base()
        {
            MsgId = 2380231697U;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
}
