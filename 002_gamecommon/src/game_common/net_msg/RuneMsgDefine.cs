/*
 * Defines the rune request and response messages and their hand-written protobuf encoding. Each
 * class sets its MsgId in the constructor. Write emits known fields in ascending field order. Read
 * walks the stream field by field and sends unrecognised ids into a Lua table, extend, which it
 * creates only when needed. Scalar ints are left out on write when zero. Int lists are always
 * written with one header per element, but they can be read in either unpacked or packed form.
 * RuneMsg_register binds each type to the same constant.
 */
namespace game_common.net_msg
{
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestUseRune")]
    public class MsgRequestUseRune : ProtoBuf.Net.Msg
    {
        public MsgRequestUseRune()
        {
            // Must stay equal to the id given for this type in RuneMsg_register.Register; change
            // the two together.
            MsgId = 1896525690;
        }

        /// <summary>
        /// Holds only fields whose ids this class has no case for; Read resets it to null before
        /// decoding.
        /// </summary>
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hole_index = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int uid = default(int);
        /// <summary>
        /// Only the cases that are hit assign anything, so a field absent from the stream keeps the
        /// value it had before this call.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.hole_index = reader.ReadInt32();
                        break;
                    case 2:
                        this.uid = reader.ReadInt32();
                        break;
                    // LuaProtoUtility reads the value of any other field id into extend, using
                    // this message's MsgId. LuaManager.Instance must already hold a Lua
                    // environment when such an id arrives, since its L and translator are used
                    // directly.
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A zero value is not written at all, so the receiver cannot tell it from an absent
            // field. For example, hole_index 0 with uid 3 puts only field 2 on the wire.
            if (this.hole_index != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.hole_index, writer);
            }
            if (this.uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.uid, writer);
            }
        }
    }

    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestUnloadRune")]
    public class MsgRequestUnloadRune : ProtoBuf.Net.Msg
    {
        public MsgRequestUnloadRune()
        {
            MsgId = 3482248755;
        }

        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"hole_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int hole_index = default(int);
        /// <summary>
        /// Follows the same pattern as MsgRequestUseRune.Read, with hole_index as the only known
        /// field.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.hole_index = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Unloading hole 0 therefore sends an empty body.
            if (this.hole_index != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.hole_index, writer);
            }
        }
    }
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestDecomposeRune")]
    public class MsgRequestDecomposeRune : ProtoBuf.Net.Msg
    {
        public MsgRequestDecomposeRune()
        {
            MsgId = 3744150728;
        }

        public XLua.LuaTable extend;
        /// <summary>
        /// Repeated field 1. It starts as an empty list, so Write and Read find a list unless a
        /// caller assigns null.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"decompose_list", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> decompose_list = new System.Collections.Generic.List<int>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        // A wire type other than length-delimited means unpacked encoding, where
                        // each element carries its own field-1 header. TryReadFieldHeader consumes
                        // the next header only if it is also field 1, so a run of elements is read
                        // in one pass and any other field is left for the outer loop.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber7 = reader.FieldNumber;
                            do
                            {
                                // Values are appended and the list is not cleared first, so
                                // reading twice into one instance joins both sets of values.
                                this.decompose_list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber7));
                        }
                        else
                        {
                            // Packed encoding is one length-delimited block of back-to-back
                            // varints. HasSubValue stops at the end of the block, and EndSubItem
                            // returns the reader to the enclosing message.
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                this.decompose_list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Always written unpacked: [4, 9] becomes header(1), 4, header(1), 9. An empty list
            // writes nothing, which a reader sees as an empty list.
            if (this.decompose_list != null)
            {
                // The struct enumerator is used directly, with no foreach over an interface, so no
                // enumerator object is allocated.
                System.Collections.Generic.List<int>.Enumerator enumerator = this.decompose_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
                }
            }
        }
    }

    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestAllUnloadRune")]
    public class MsgRequestAllUnloadRune : ProtoBuf.Net.Msg
    {
        public MsgRequestAllUnloadRune()
        {
            MsgId = 3529755132;
        }

        public XLua.LuaTable extend;

        /// <summary>
        /// The message has no fields. Read consumes nothing and leaves extend unchanged, and only
        /// MsgId tells this message apart from the others.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

        }

        /// <summary>
        /// Writes an empty body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

        }
    }
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestRuneStrength")]
    public class MsgRequestRuneStrength : ProtoBuf.Net.Msg
    {
        public MsgRequestRuneStrength()
        {
            MsgId = 1485558819;
        }

        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int uid = default(int);
        /// <summary>
        /// uid is the only known field; the rest go to extend as in the other messages.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.uid = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A uid of 0 is not sent.
            if (this.uid != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.uid, writer);
            }
        }
    }
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestBuyRune")]
    public class MsgRequestBuyRune : ProtoBuf.Net.Msg
    {
        public MsgRequestBuyRune()
        {
            MsgId = 2688193700;
        }

        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rune_buy_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rune_buy_id = default(int);
        /// <summary>
        /// rune_buy_id is the only known field and is read as a varint int32.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.rune_buy_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A rune_buy_id of 0 produces an empty body.
            if (this.rune_buy_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.rune_buy_id, writer);
            }
        }
    }
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgResponseBuyRune")]
    public class MsgResponseBuyRune : ProtoBuf.Net.Msg
    {
        public MsgResponseBuyRune()
        {
            MsgId = 57079377;
        }

        public XLua.LuaTable extend;
        /// <summary>
        /// Repeated field 1, read and written the same way as decompose_list.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"rune_id_list", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> rune_id_list = new System.Collections.Generic.List<int>();
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        // Accepts both encodings. Unpacked entries arrive as repeated field-1
                        // headers, and packed entries arrive as one length-delimited block.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber7 = reader.FieldNumber;
                            do
                            {
                                // Appends to whatever the list already holds.
                                this.rune_id_list.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber7));
                        }
                        else
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                this.rune_id_list.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each id gets its own field-1 header. For example, [11, 12, 13] writes three header
            // and value pairs.
            if (this.rune_id_list != null)
            {
                System.Collections.Generic.List<int>.Enumerator enumerator = this.rune_id_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
                }
            }
        }
    }
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"MsgRequestRuneCompose")]
    public class MsgRequestRuneCompose : ProtoBuf.Net.Msg
    {
        public MsgRequestRuneCompose()
        {
            MsgId = 580261515;
        }

        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compose_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int compose_id = default(int);
        [ProtoBuf.ProtoMember(2, Name = @"runes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> runes = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Decodes a scalar at field 1 and a repeated int list at field 2. They may arrive in
        /// either order.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        this.compose_id = reader.ReadInt32();
                        break;
                    case 2:
                        // The unpacked loop ends when it meets a header for another field. So if
                        // compose_id follows the runes, it is handled by the outer loop in case 1.
                        if (reader.WireType != ProtoBuf.WireType.String)
                        {
                            int fieldNumber7 = reader.FieldNumber;
                            do
                            {
                                this.runes.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber7));
                        }
                        else
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            {
                                // Packed runes are added until the length-delimited block is used
                                // up.
                                this.runes.Add(reader.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                        }
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        /// <summary>
        /// compose_id is written first, then one field-2 entry per rune. A compose_id of 0 with
        /// runes [3, 5] writes only two field-2 entries.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.compose_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.compose_id, writer);
            }
            if (this.runes != null)
            {
                System.Collections.Generic.List<int>.Enumerator enumerator = this.runes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(enumerator.Current, writer);
                }
            }
        }
    }
}
