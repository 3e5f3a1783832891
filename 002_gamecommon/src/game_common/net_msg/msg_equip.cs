/*
 * Serializes equipment-related request and response messages to and from the protobuf wire format
 * by hand, with each class deriving from ProtoBuf.Net.Msg and setting its MsgId in the
 * constructor. Read loops over field headers. It stores known field numbers in the matching C#
 * fields and passes any other field number to LuaProtoUtility.ReadFieldItem, which fills a Lua
 * table held in extend that is created on first use. Write emits the declared fields in ascending
 * field number and leaves out values equal to their defaults. A zero, null or empty field
 * therefore decodes the same as one that was never sent, and extend is never written back out.
 */
using System;

namespace game_common.net_msg
{
    /// <summary>
    /// A message with no fields. Read and Write are both empty, so nothing is encoded beyond what
    /// the base class adds, and only MsgId distinguishes it from other messages.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestOneKeyStrengthEquipHole")]
    public class MsgRequestOneKeyStrengthEquipHole : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Nothing in this class assigns extend, because Read here does not decode anything, so it
        /// keeps whatever value it was given from outside.
        /// </summary>
        public XLua.LuaTable extend;
        public MsgRequestOneKeyStrengthEquipHole()
        {
            // MsgId is the inherited identifier tied to this class; every class in this file sets
            // a different constant, so the value must stay unique if a message is added or
            // changed.
            MsgId = 4046983735;
        }

        /// <summary>
        /// Decodes nothing: incoming fields are neither stored in C# fields nor forwarded to the
        /// Lua table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader) { }


        /// <summary>
        /// Writes no fields at all.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer) { }
    }

    /// <summary>
    /// Carries a list of uint values under field 1; decoding accepts both encodings protobuf allows
    /// for repeated scalars.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseStrengthEquipHole")]
    public class MsgResponseStrengthEquipHole : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Set only by Read's default branch when a field number other than 1 arrives; otherwise it
        /// stays null after a decode.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Write always uses the unpacked form (one header per value), while Read below also
        /// understands the packed form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"equip_grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<uint> equip_grid = new global::System.Collections.Generic.List<uint>();

        public MsgResponseStrengthEquipHole()
        {
            MsgId = 1337893079;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Resetting extend before decoding means Lua-side fields from an earlier decode into
            // this same instance do not leak into the new result.
            extend = null;
            // ReadFieldHeader returns 0 at the end of the message or current sub-item, which is
            // what ends this loop.
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // The wire type decides the encoding: a varint type means unpacked values
                        // each with their own header, while a length-delimited type means a packed
                        // block. Example: [3, 7] unpacked is 08 03 08 07, and packed is 0A 02 03
                        // 07.
                        if (reader.WireType != global::ProtoBuf.WireType.String)
                        {
                            // The field number is kept so TryReadFieldHeader only consumes
                            // following headers for this same field; a header for another field
                            // stops the do/while and is left for the outer loop.
                            int field = reader.FieldNumber;
                            do
                            {
                                // Values are appended to the existing list, matching protobuf
                                // merge behaviour for repeated fields, so decoding into an
                                // instance that already holds entries adds to them.
                                this.equip_grid.Add(reader.ReadUInt32());
                            } while (reader.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // StartSubItem bounds reading to the packed block's length,
                            // HasSubValue reports whether bytes remain inside it, and EndSubItem
                            // must follow to restore the outer message's limits before the next
                            // header is read.
                            global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            {
                                this.equip_grid.Add(reader.ReadUInt32());
                            }
                            global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        }
                        break;
                    default:
                        // Only unknown field numbers reach the Lua environment, and the table is
                        // created on first use, so messages with only known fields never touch
                        // LuaManager.
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // Whatever ReadFieldItem does with the value, it has to consume this
                        // field's payload; otherwise the next ReadFieldHeader would start reading
                        // in the middle of that value.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Each element gets its own header byte 08 (field 1, varint). An empty list writes
            // nothing, so the receiver sees the field as absent.
            if (equip_grid != null)
            {
                global::System.Collections.Generic.List<uint> _equip_grid = equip_grid;
                foreach (uint items in _equip_grid)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(items, writer);
                }
            }
        }
    }

    /// <summary>
    /// Carries a nested ItemPos under field 1 and an int under field 2.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestAddSuit")]
    public class MsgRequestAddSuit : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Nested message, sent length-delimited under header 0A; leaving it null means the field
        /// is not sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_item_pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ItemPos))]
        public ItemPos src_item_pos;

        /// <summary>
        /// Zero is the default and is skipped by Write, so a suit_id of 0 and a missing suit_id
        /// look the same to the receiver.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"suit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int suit_id;

        public MsgRequestAddSuit()
        {
            MsgId = 1550179684;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Same reset as in every Read here: a fresh decode starts with no Lua-side extras.
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // The nested ItemPos is read inside a sub-item so that its own Read stops
                        // at the end of its bytes instead of running on into this message's later
                        // fields.
                        global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing instance is reused, so if field 1 appears twice the second
                        // occurrence merges into the first rather than replacing it.
                        if (src_item_pos == null)
                            src_item_pos = new ItemPos();
                        src_item_pos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        break;
                    case 2:
                        // TwosComplement int32 means a plain varint; a negative value takes ten
                        // bytes, for example -1 arrives as nine FF bytes followed by 01.
                        suit_id = reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 or 2 is handed to Lua rather than
                        // discarded.
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // StartSubItem, the nested Write and EndSubItem must run in this order, because
            // EndSubItem completes the length prefix for the bytes ItemPos.Write emitted after
            // header 0A.
            if (src_item_pos != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(src_item_pos, writer);
                src_item_pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
            }
            // Example: a suit_id of 5 writes 10 05, which is the header for field 2 as a varint
            // followed by the value; a suit_id of 0 writes nothing.
            if (suit_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(suit_id, writer);
            }
        }
    }


    /// <summary>
    /// Two int fields, result and suit_id, each sent as a varint and omitted when zero.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseAddSuit")]
    public class MsgResponseAddSuit : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Because a result of 0 is never written, a response that omits field 1 still reads as 0
        /// on a freshly constructed instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"suit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int suit_id;

        public MsgResponseAddSuit()
        {
            MsgId = 4281974673;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared so a reused response object does not carry a previous decode's extra fields.
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // A repeated field 1 overwrites, so only the last value seen is kept.
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        suit_id = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in ascending number (result, then suit_id), which matches the
            // order the switch in Read lists them, though Read accepts either order.
            if (result != (int)0)
            {
                // Header 08 is field 1 with the varint wire type.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (suit_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(suit_id, writer);
            }
        }
    }

    /// <summary>
    /// Sends a single uint under field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgPlayerViewRequest")]
    public class MsgPlayerViewRequest : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Unsigned, so values up to 4294967295 fit in one varint of at most five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint player_id;

        public MsgPlayerViewRequest()
        {
            MsgId = 1920613192;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Example: 300 arrives as the varint AC 02, and ReadUInt32 returns 300.
                        player_id = reader.ReadUInt32();
                        break;
                    default:
                        // Unknown fields are stored in the Lua table keyed by this message's
                        // MsgId.
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is skipped, and since this is the only field, a request with a player_id of 0
            // goes out with an empty body.
            if (player_id != (uint)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }
        }
    }

    /// <summary>
    /// Wraps one nested PlayerViewDataRecord under field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgPlayerViewResponse")]
    public class MsgPlayerViewResponse : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Null means not present, both when sending and after decoding a response that lacks field
        /// 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"view_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PlayerViewDataRecord))]
        public PlayerViewDataRecord view_data;

        public MsgPlayerViewResponse()
        {
            MsgId = 646291768;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Sub-item bounds keep PlayerViewDataRecord.Read from consuming bytes past
                        // its own length.
                        global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Created only when field 1 is present. If the response omits it,
                        // view_data stays null on a fresh instance, so consumers must check for
                        // null before using it.
                        if (view_data == null)
                            view_data = new PlayerViewDataRecord();
                        view_data.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Writes header 0A, then the record's length and bytes; a null record writes nothing.
            if (view_data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(view_data, writer);
                view_data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
            }
        }
    }

    /// <summary>
    /// Carries an int under field 1 and a repeated nested ItemPos under field 2.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestEquipCompose")]
    public class MsgRequestEquipCompose : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id;

        /// <summary>
        /// Because the elements are messages, each one is sent as its own length-delimited record
        /// with header 12; there is no packed form to accept here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"cost_equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemPos> cost_equip_list = new global::System.Collections.Generic.List<ItemPos>();

        public MsgRequestEquipCompose()
        {
            MsgId = 3012040026;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Zero arrives only if the sender wrote it explicitly, because this
                        // class's Write omits it.
                        compose_id = reader.ReadInt32();
                        break;
                    case 2:
                        // The field number is captured so TryReadFieldHeader keeps consuming only
                        // consecutive field-2 records.
                        int field2 = reader.FieldNumber;
                        // Cleared before reading the run of field-2 records, so the decoded list
                        // replaces what the instance held rather than extending it.
                        cost_equip_list.Clear();
                        do
                        {
                            // Each element gets its own sub-item bounds, and EndSubItem must be
                            // reached before TryReadFieldHeader looks for the next element.
                            global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new ItemPos is created for each element; reusing one object would
                            // make every entry in the list refer to the same instance.
                            ItemPos subBuilder3 = new ItemPos();
                            subBuilder3.Read(reader);
                            cost_equip_list.Add(subBuilder3);
                            global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        } while (reader.TryReadFieldHeader(field2));
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (compose_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
            }
            // Example: two entries write two separate records, each with header 12, a length and
            // the ItemPos bytes. Read's do/while collects them in one pass because they are
            // adjacent.
            if (cost_equip_list != null)
            {
                global::System.Collections.Generic.List<ItemPos> _cost_equip_list = cost_equip_list;
                foreach (ItemPos items in _cost_equip_list)
                {
                    // Header 12 is field 2 with the length-delimited wire type.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(items, writer);
                    items.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
                }
            }
        }
    }

    /// <summary>
    /// Two int fields, result and compose_id, each omitted when zero.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseEquipCompose")]
    public class MsgResponseEquipCompose : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id;

        public MsgResponseEquipCompose()
        {
            MsgId = 1124060417;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Only the last occurrence of field 1 survives if it is repeated.
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        compose_id = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Result goes first as field 1, then compose_id as field 2.
            if (result != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (compose_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
            }
        }
    }

    /// <summary>
    /// Carries an int, one nested ItemPos and two repeated ItemPos lists under fields 1 to 4.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestEquipJewelryAdvance")]
    public class MsgRequestEquipJewelryAdvance : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id;
        /// <summary>
        /// Single nested item under field 2; null means it is not sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"src_equip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ItemPos))]
        public ItemPos src_equip;

        /// <summary>
        /// Two lists share the ItemPos element type and are kept apart only by their field numbers,
        /// 3 and 4, so swapping the numbers would silently swap their contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"cost_equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemPos> cost_equip_list = new global::System.Collections.Generic.List<ItemPos>();

        [global::ProtoBuf.ProtoMember(4, Name = @"ex_cost_equip_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemPos> ex_cost_equip_list = new global::System.Collections.Generic.List<ItemPos>();

        public MsgRequestEquipJewelryAdvance()
        {
            MsgId = 135029455;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        compose_id = reader.ReadInt32();
                        break;
                    case 2:
                        // The existing src_equip is reused if it is already set, so repeated
                        // occurrences of field 2 merge into one object.
                        global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (src_equip == null)
                            src_equip = new ItemPos();
                        src_equip.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        break;
                    case 3:
                        // Scoped to field 3, so a following field-4 record ends this loop and is
                        // handled by the next case.
                        int field3 = reader.FieldNumber;
                        // Replaces rather than extends the list held from any earlier decode.
                        cost_equip_list.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken sit4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            ItemPos subBuilder6 = new ItemPos();
                            subBuilder6.Read(reader);
                            cost_equip_list.Add(subBuilder6);
                            global::ProtoBuf.ProtoReader.EndSubItem(sit4, reader);
                        } while (reader.TryReadFieldHeader(field3));
                        break;
                    case 4:
                        // Same pattern for field 4, with its own clear and its own fresh ItemPos
                        // per element.
                        int field7 = reader.FieldNumber;
                        ex_cost_equip_list.Clear();
                        do
                        {
                            global::ProtoBuf.SubItemToken sit8 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new ItemPos for each element, for the same aliasing reason as in
                            // the field-3 loop.
                            ItemPos subBuilder10 = new ItemPos();
                            subBuilder10.Read(reader);
                            ex_cost_equip_list.Add(subBuilder10);
                            global::ProtoBuf.ProtoReader.EndSubItem(sit8, reader);
                        } while (reader.TryReadFieldHeader(field7));
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (compose_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
            }
            // Header 12 is field 2, length-delimited; it is written after compose_id to keep
            // ascending field order.
            if (src_equip != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(src_equip, writer);
                src_equip.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
            }
            // Each cost_equip_list entry is its own field-3 record with header 1A.
            if (cost_equip_list != null)
            {
                global::System.Collections.Generic.List<ItemPos> _cost_equip_list = cost_equip_list;
                foreach (ItemPos items in _cost_equip_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sit2 = global::ProtoBuf.ProtoWriter.StartSubItem(items, writer);
                    items.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sit2, writer);
                }
            }
            // Each ex_cost_equip_list entry is its own field-4 record with header 22; an empty
            // list contributes no bytes.
            if (ex_cost_equip_list != null)
            {
                global::System.Collections.Generic.List<ItemPos> _ex_cost_equip_list = ex_cost_equip_list;
                foreach (ItemPos items2 in _ex_cost_equip_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                    global::ProtoBuf.SubItemToken sit4 = global::ProtoBuf.ProtoWriter.StartSubItem(items2, writer);
                    items2.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(sit4, writer);
                }
            }
        }
    }

    /// <summary>
    /// Two int fields, result and compose_id, each omitted when zero.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseEquipJewelryAdvance")]
    public class MsgResponseEquipJewelryAdvance : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int compose_id;

        public MsgResponseEquipJewelryAdvance()
        {
            MsgId = 2728070365;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // A negative result still decodes correctly, since the ten-byte varint
                        // form is read back as the same int.
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        compose_id = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // When both fields are zero the response body is empty.
            if (result != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (compose_id != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(compose_id, writer);
            }
        }
    }

    /// <summary>
    /// Sends one nested ItemPos under field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestBuyExpireTimeItem")]
    public class MsgRequestBuyExpireTimeItem : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"src_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(ItemPos))]
        public ItemPos src_item;

        public MsgRequestBuyExpireTimeItem()
        {
            MsgId = 2086257410;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Sub-item bounds stop ItemPos.Read at the end of its bytes.
                        global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Reused if it is already set, so a decode into an existing object merges
                        // into its ItemPos.
                        if (src_item == null)
                            src_item = new ItemPos();
                        src_item.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A null src_item sends an empty body, since this is the only field.
            if (src_item != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(src_item, writer);
                src_item.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
            }
        }
    }

    /// <summary>
    /// Carries only an int result under field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgResponseBuyExpireTimeItem")]
    public class MsgResponseBuyExpireTimeItem : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        public MsgResponseBuyExpireTimeItem()
        {
            MsgId = 2355298951;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // A repeated field 1 leaves only the last value.
                        result = reader.ReadInt32();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Zero is not sent, so the body is empty for that value.
            if (result != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }

    /// <summary>
    /// Sends a single string under field 1.
    /// </summary>
    [Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestPlayerEquipViewData")]
    public class MsgRequestPlayerEquipViewData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key = "";

        public MsgRequestPlayerEquipViewData()
        {
            MsgId = 466931792;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Cleared first so unknown fields from a previous decode do not remain on this
            // instance.
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;
                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // ReadString replaces the current value, so if field 1 appears twice the
                        // last string wins.
                        key = reader.ReadString();
                        break;
                    default:
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (key != "")
            {
                // Strings go out length-delimited as UTF-8: header 0A, then the byte length, then
                // the bytes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
        }
    }

    /// <summary>
    /// Carries a nested PlayerChatShowEquipGridAllData, an int and a string under fields 1 to 3.
    /// </summary>
    [Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponsePlayerEquipViewData")]
    public class MsgResponsePlayerEquipViewData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Null means not present, both when sending and after a decode that lacks field 1.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"equip_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(PlayerChatShowEquipGridAllData))]
        public PlayerChatShowEquipGridAllData equip_data;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key = "";

        public MsgResponsePlayerEquipViewData()
        {
            MsgId = 2974006850;
        }

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while (reader.ReadFieldHeader() > 0)
            {
                XLua.LuaEnv luaenv;

                int num = reader.FieldNumber;
                switch (num)
                {
                    case 1:
                        // Sub-item bounds keep the nested Read from running into fields 2 and 3.
                        global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Created only when field 1 arrives, so a response without it leaves
                        // equip_data null on a fresh instance and callers must check for that.
                        if (equip_data == null)
                            equip_data = new PlayerChatShowEquipGridAllData();
                        equip_data.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(sit1, reader);
                        break;
                    case 2:
                        // Read as a plain varint, with the ten-byte form used for negative values.
                        result = reader.ReadInt32();
                        break;
                    case 3:
                        // Overwrites any earlier value; only the last field-3 string is kept.
                        key = reader.ReadString();
                        break;
                    default:
                        // Field numbers beyond 3 go to the Lua table rather than being dropped.
                        luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
        }


        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // The nested record is written first under header 0A, with its length completed by
            // EndSubItem.
            if (equip_data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken sit1 = global::ProtoBuf.ProtoWriter.StartSubItem(equip_data, writer);
                equip_data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(sit1, writer);
            }
            // Field 2 uses header 10 (varint) and is skipped when zero.
            if (result != (int)0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (key != "")
            {
                // Field 3 uses header 1A (length-delimited) and is written last, keeping ascending
                // field order.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
        }
    }
}
