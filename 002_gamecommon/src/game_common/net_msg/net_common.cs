/*
 * Defines the protobuf messages for stall list, sale, purchase, price, type and follow responses.
 * Each is a ProtoBuf.Net.Msg with its own Read and Write. Read walks field headers until the
 * reader reports none left and assigns each known field number to its member. Any other field
 * number goes to LuaProtoUtility, which stores it in a Lua table held in extend; that table is
 * created lazily from LuaManager's Lua environment. Nested messages are handled between
 * StartSubItem and EndSubItem, so their own Read stops at the end of their length-delimited
 * payload. Write emits only non-zero scalars and one length-delimited entry per list element, and
 * each constructor stamps a fixed MsgId that Read also passes along with the Lua table.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Response carrying StallItemSyncObj entries in field 1 plus eight int32 fields numbered 2 to
    /// 9. Where each value lands on the wire is decided by its field number, not by its declaration
    /// order.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallList")]
    public class MsgResponseNewStallList : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds fields whose numbers this class does not declare. Read sets it to null first and
        /// creates the table only when such a field turns up, so after a read it is null exactly
        /// when every field was recognized.
        /// </summary>
        public global::XLua.LuaTable extend;
        /// <summary>
        /// DefaultValue 0 matches Write, which skips any int field equal to 0. A zero subtype is
        /// therefore never sent, and a fresh instance reads it back as 0.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"updatetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int updatetype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int page;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"all_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int all_page;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"is_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"has_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int has_code;

        /// <summary>
        /// Repeated field 1. It starts as an empty list so Read can call Clear and Add without a
        /// null check; an empty list writes nothing and reads back empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj> stalllist = new global::System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj>();

        /// <summary>
        /// MsgId is a fixed identifier set once per instance. Read hands the same value to
        /// LuaProtoUtility together with the Lua table for unknown fields.
        /// </summary>
        public MsgResponseNewStallList()
        {
            MsgId = 569647679;
        }
        /// <summary>
        /// Consumes fields from reader until ReadFieldHeader returns 0 or less. That happens at the
        /// end of the stream or, when this object is nested, at the end of the sub-item the caller
        /// opened. Fields may arrive in any order, and a scalar seen twice keeps the later value.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Dropping the previous table keeps unknown fields from an earlier Read on the same
            // instance from carrying over into this one.
            extend = null;
            // The loop variable is scoped to the loop. A header result of 0 ends it, and case 1
            // below reuses the same variable for its repeated run.
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // Reloads the current field number, 1 here, into the loop variable.
                        // TryReadFieldHeader below compares against it to stay inside the repeated
                        // run.
                        fieldNumber = reader.FieldNumber;
                        // Clearing before the first element keeps a reused instance from appending
                        // to items left by an earlier read.
                        this.stalllist.Clear();
                        // Each element carries its own field-1 header, and TryReadFieldHeader
                        // consumes the next header only if it repeats that number. Three
                        // consecutive elements give three passes, and a following header such as
                        // field 2 is left for the outer loop.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to this
                            // element. StallItemSyncObj.Read then sees a header of 0 at the
                            // element's end instead of reading on into the outer message's fields.
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var obj = new game_common.net_msg.StallItemSyncObj();
                            obj.Read(reader);
                            this.stalllist.Add(obj);
                            // Must pair with the token from StartSubItem; it restores the outer
                            // limit before the next header is checked.
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken,reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        subtype = reader.ReadInt32();
                        break;
                    case 3:
                        updatetype = reader.ReadInt32();
                        break;
                    case 4:
                        page = reader.ReadInt32();
                        break;
                    case 5:
                        all_page = reader.ReadInt32();
                        break;
                    case 6:
                        is_rate = reader.ReadInt32();
                        break;
                    case 7:
                        quality = reader.ReadInt32();
                        break;
                    case 8:
                        rank = reader.ReadInt32();
                        break;
                    case 9:
                        has_code = reader.ReadInt32();
                        break;
                    default:

                        {
                            // Any field number not listed above lands here, and this branch is the
                            // only place that touches LuaManager.Instance.LuaEnv. A message made
                            // only of declared fields never depends on that Lua environment.
                            var ls = LuaManager.Instance.LuaEnv;
                            // Created on the first unknown field and reused for later ones, so
                            // several unknown fields in one message accumulate in a single table.
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            // Receives the reader positioned right after the unknown field's
                            // header, together with its number. The loop relies on this call
                            // consuming that field's payload, since the next ReadFieldHeader
                            // starts wherever the reader is left.
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Writes the list elements first, then the int32 fields in ascending number. Only declared
        /// members are written, so whatever Read put into extend is not part of the output.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A null list is skipped rather than dereferenced, and an empty one produces no bytes,
            // just as a null one does.
            if (this.stalllist != null)
            {
                foreach (var item in this.stalllist)
                {
                    // Each element gets its own header. Field 1 with wire type String
                    // (length-delimited) encodes as the tag byte 0x0A, which is (1 << 3) | 2.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the element so its encoded length is
                    // written as the prefix that the reader's StartSubItem expects.
                    var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(item,writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }
            }
            // Zero is the default and is omitted. For example, page = 3 writes tag 0x20, which is
            // (4 << 3) | 0, then varint 0x03, two bytes in all, while page = 0 writes nothing.
            if (this.subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                // TwosComplement writes the int32 as a plain varint. A negative value such as -1
                // is sign-extended to 64 bits and takes ten bytes, while small positive values
                // take one.
                global::ProtoBuf.ProtoWriter.WriteInt32(this.subtype, writer);
            }
            if (this.updatetype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.updatetype, writer);
            }
            if (this.page != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.page, writer);
            }
            if (this.all_page != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.all_page, writer);
            }
            if (this.is_rate != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_rate, writer);
            }
            if (this.quality != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.quality, writer);
            }
            if (this.rank != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.rank, writer);
            }
            // Field 9 is the highest number in this message. Its tag is 9 << 3 = 72, still a
            // single byte, because varint tags up to field 15 fit in one byte.
            if (this.has_code != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.has_code, writer);
            }
        }
    }

    /// <summary>
    /// Same layout as MsgResponseNewStallList, but the elements are StallSelfItemSyncObj and the
    /// only scalar is updatetype in field 2.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallSelfList")]
    public class MsgResponseNewStallSelfList : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null after a Read that met only fields 1 and 2; otherwise it holds the undeclared fields
        /// from the last Read.
        /// </summary>
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"updatetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int updatetype;

        /// <summary>
        /// Read clears this list on the first field-1 header and then refills it element by
        /// element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallSelfItemSyncObj> stalllist = new global::System.Collections.Generic.List<game_common.net_msg.StallSelfItemSyncObj>();

        public MsgResponseNewStallSelfList()
        {
            MsgId = 3243844839;
        }
        /// <summary>
        /// Field 1 fills stalllist from consecutive sub-items, field 2 sets updatetype, and any
        /// other number goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        fieldNumber = reader.FieldNumber;
                        this.stalllist.Clear();
                        do
                        {
                            // Each StallSelfItemSyncObj reads inside its own length-limited
                            // sub-item, so its Read cannot run past the element.
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var obj = new game_common.net_msg.StallSelfItemSyncObj();
                            obj.Read(reader);
                            this.stalllist.Add(obj);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 2:
                        updatetype = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Elements come first, then updatetype only when it is non-zero. With an empty list and
        /// updatetype 0 the output is empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.stalllist != null)
            {
                foreach (var item in this.stalllist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }
            }
            if (this.updatetype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.updatetype, writer);
            }
        }
    }

    /// <summary>
    /// Two int32 fields, result in field 1 and reason in field 2, with no nested data.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallOnSales")]
    public class MsgResponseNewStallOnSales : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason;

        public MsgResponseNewStallOnSales()
        {
            MsgId = 3618907159;
        }
        /// <summary>
        /// Scalars are assigned only when their header appears. Because Write omits zeros, an input
        /// with result 0 carries no field 1, and result keeps its prior value, which is 0 on a new
        /// instance.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// result = 0 and reason = 0 together produce zero bytes. result = 1 alone produces 0x08
        /// 0x01.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.reason != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.reason, writer);
            }
        }
    }

    /// <summary>
    /// Five fields: result, reason, key (a string in field 3), subtype and num.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewBuyStallItem")]
    public class MsgResponseNewBuyStallItem : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int reason;

        /// <summary>
        /// key starts as the empty string, which is also its DefaultValue. Write compares against
        /// "" to decide whether to emit it.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num;

        public MsgResponseNewBuyStallItem()
        {
            MsgId = 2544843298;
        }
        /// <summary>
        /// Field 3 is read with ReadString; every other declared field is an int32 varint.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    case 3:
                        // A present but zero-length key yields "". An absent one leaves key as it
                        // was before this Read.
                        key = reader.ReadString();
                        break;
                    case 4:
                        subtype = reader.ReadInt32();
                        break;
                    case 5:
                        num = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
            }
            if (this.reason != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.reason, writer);
            }
            // String inequality here is by value, so "" is skipped. A non-empty key such as "a"
            // writes tag 0x1A, which is (3 << 3) | 2, then a length byte 0x01, then the string's
            // bytes.
            if (this.key != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.key, writer);
            }
            if (this.subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.subtype, writer);
            }
            if (this.num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }

    /// <summary>
    /// Pairs an itemid with an itemprice. MsgResponseGetNewStallItemPrice reads and writes it as a
    /// nested sub-item of its itemlist.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"StallNewItemPrice")]
    public class StallNewItemPrice : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemid;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemprice;

        public StallNewItemPrice()
        {
            MsgId = 3077961157;
        }
        /// <summary>
        /// When the parent calls this, the reader is limited to this element, so the loop ends with
        /// a header of 0 at the element's end.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        itemprice = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// An element with itemid 0 and itemprice 0 writes no fields. The parent still emits its
        /// tag and a zero length prefix, so the element still comes back as one list entry on read.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
            }
            if (this.itemprice != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemprice, writer);
            }
        }
    }

    /// <summary>
    /// Response holding only a repeated list of StallNewItemPrice in field 1.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetNewStallItemPrice")]
    public class MsgResponseGetNewStallItemPrice : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallNewItemPrice> itemlist = new global::System.Collections.Generic.List<game_common.net_msg.StallNewItemPrice>();

        public MsgResponseGetNewStallItemPrice()
        {
            MsgId = 1338773968;
        }
        /// <summary>
        /// Clears itemlist on the first field-1 header, then reads one StallNewItemPrice sub-item
        /// per consecutive field-1 header.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        fieldNumber = reader.FieldNumber;
                        this.itemlist.Clear();
                        do
                        {
                            // Limits the reader to this element's length before the element's Read
                            // runs.
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var obj = new game_common.net_msg.StallNewItemPrice();
                            obj.Read(reader);
                            this.itemlist.Add(obj);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Three elements produce three tagged, length-prefixed entries in list order, and the
        /// reader rebuilds them in that same order.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.itemlist != null)
            {
                foreach (var item in this.itemlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }
            }
        }
    }

    /// <summary>
    /// Carries a single int32, grid, in field 1.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallBeBuy")]
    public class MsgResponseNewStallBeBuy : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grid;

        public MsgResponseNewStallBeBuy()
        {
            MsgId = 2227716149;
        }
        /// <summary>
        /// Only field 1 is declared, so every other field number in the input ends up in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        grid = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// grid = 0 is omitted and the message encodes to zero bytes. grid = 5 encodes as 0x08
        /// 0x05.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.grid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.grid, writer);
            }
        }
    }

    /// <summary>
    /// Element of MsgResponseNewStallTypeList.type_list that pairs subtype (field 1) with num
    /// (field 2).
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"StallTypeData")]
    public class StallTypeData : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num;

        public StallTypeData()
        {
            MsgId = 3792361158;
        }
        /// <summary>
        /// When nested, this reads only up to the sub-item limit the parent set with StartSubItem.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        subtype = reader.ReadInt32();
                        break;
                    case 2:
                        num = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// subtype and num are each written only when non-zero. An all-zero element still counts as
        /// one entry, because the parent writes its tag and a zero length.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.subtype, writer);
            }
            if (this.num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
            }
        }
    }

    /// <summary>
    /// Members are declared as type, is_rate, type_list, but their field numbers are 1, 3 and 2.
    /// Read dispatches on the number, and Write emits them in the order 1, 2, 3.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallTypeList")]
    public class MsgResponseNewStallTypeList : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;

        /// <summary>
        /// Repeated field 2, cleared by Read at the first field-2 header.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"type_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallTypeData> type_list = new global::System.Collections.Generic.List<game_common.net_msg.StallTypeData>();

        public MsgResponseNewStallTypeList()
        {
            MsgId = 1482056564;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        type = reader.ReadInt32();
                        break;
                    // type_list is field 2, so the repeated run is tested against field number 2.
                    // A field-3 header after the run ends the do-while, and the outer loop then
                    // sets is_rate.
                    case 2:
                        fieldNumber = reader.FieldNumber;
                        this.type_list.Clear();
                        do
                        {
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var obj = new game_common.net_msg.StallTypeData();
                            obj.Read(reader);
                            this.type_list.Add(obj);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    case 3:
                        is_rate = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Following number order means type is written first, even though is_rate is declared
        /// before type_list.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
            }
            if (this.type_list != null)
            {
                foreach (var item in this.type_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }
            }
            if (this.is_rate != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.is_rate, writer);
            }
        }
    }

    /// <summary>
    /// A list of StallItemSyncObj in field 1 and nothing else, decoded and encoded the same way as
    /// stalllist in MsgResponseNewStallList.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseNewStallFollowList")]
    public class MsgResponseNewStallFollowList : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj> stalllist = new global::System.Collections.Generic.List<game_common.net_msg.StallItemSyncObj>();

        public MsgResponseNewStallFollowList()
        {
            MsgId = 756602015;
        }
        /// <summary>
        /// Clears stalllist on the first field-1 header and then adds one sub-item per consecutive
        /// field-1 header.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        fieldNumber = reader.FieldNumber;
                        this.stalllist.Clear();
                        do
                        {
                            var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            var obj = new game_common.net_msg.StallItemSyncObj();
                            obj.Read(reader);
                            this.stalllist.Add(obj);
                            global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Writes one tagged, length-prefixed entry per element; a null or empty list writes
        /// nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.stalllist != null)
            {
                foreach (var item in this.stalllist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
                }
            }
        }
    }

    /// <summary>
    /// Pairs an int32 itemkey with a single nested StallItemSyncObj, stall_data, rather than a
    /// list.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseFollowStallItem")]
    public class MsgResponseFollowStallItem : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemkey;

        /// <summary>
        /// Null until Read meets field 2 or a caller assigns it. Write tests it for null rather
        /// than against a default value.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(string))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"stall_data", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public game_common.net_msg.StallItemSyncObj stall_data;

        public MsgResponseFollowStallItem()
        {
            MsgId = 2052034909;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        itemkey = reader.ReadInt32();
                        break;
                    case 2:
                        // Unlike the list fields, an existing stall_data is reused. Decoding field
                        // 2 into an instance that already holds one calls Read on that same object
                        // instead of replacing it, and a second field-2 occurrence in one message
                        // does the same.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (stall_data == null)
                        {
                            stall_data = new game_common.net_msg.StallItemSyncObj();
                        }
                        stall_data.Read(reader);
                        // Closes the sub-item opened above so the outer loop resumes reading the
                        // next header of this message.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.itemkey != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemkey, writer);
            }
            // A non-null stall_data is always written, even if all its own fields are default.
            // That gives tag 0x12, which is (2 << 3) | 2, followed by whatever length its Write
            // produces.
            if (stall_data != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var subItem = global::ProtoBuf.ProtoWriter.StartSubItem(stall_data, writer);
                stall_data.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
        }
    }

    /// <summary>
    /// Holds only an int32 itemkey in field 1.
    /// </summary>
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"MsgResponseCancelFollowStallItem")]
    public class MsgResponseCancelFollowStallItem : global::ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemkey;

        public MsgResponseCancelFollowStallItem()
        {
            MsgId = 893817645;
        }
        /// <summary>
        /// Sets itemkey from field 1 and routes any other field number to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            for (int fieldNumber; (fieldNumber = reader.ReadFieldHeader()) > 0;)
            {
                switch (fieldNumber)
                {
                    case 1:
                        itemkey = reader.ReadInt32();
                        break;
                    default:

                        {
                            var ls = LuaManager.Instance.LuaEnv;
                            if (extend == null)
                            {
                                extend = LuaProtoUtility.CreateLuaTable(ls.L, ls.translator, MsgId);
                            }
                            LuaProtoUtility.ReadFieldItem(ls.L, reader, ls.translator, extend, MsgId, fieldNumber);
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// itemkey = 0 produces an empty payload. On read that leaves itemkey at its existing
        /// value, which is 0 for a new instance.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.itemkey != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.itemkey, writer);
            }
        }
    }

}
