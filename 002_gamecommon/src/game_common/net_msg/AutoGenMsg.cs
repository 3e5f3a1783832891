/*
 * Each class here is a protobuf message derived from ProtoBuf.Net.Msg that fixes its MsgId in the
 * constructor and encodes and decodes itself by hand with ProtoReader and ProtoWriter, not by
 * reflection. Read walks field headers until the end of the message: known field numbers go into
 * public fields, and any other number is handed to LuaProtoUtility, which stores it in a Lua table
 * named extend that is created only when first needed. This path needs LuaManager.Instance to hold
 * a live Lua environment whenever an unknown field arrives. Write emits only the declared fields,
 * in ascending field-number order, and skips any that equal their default. NewStallOnSaleItemData
 * is both a message of its own and the element type that MsgRequestNewStallOnSales nests as
 * length-delimited sub-messages.
 */
using System;

namespace game_common.net_msg
{
    /// <summary>
    /// Request carrying eight integer filters as fields 1 to 8; every field is optional, so a
    /// request with all zeros has an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallList")]
    public class MsgRequestNewStallList : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds decoded values for field numbers the switch in Read does not know. It stays null
        /// unless such a field arrives, and Read clears it first so values from an earlier decode
        /// are not carried over.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// TwosComplement means a plain varint with no zigzag step, so small positive values take
        /// one byte while any negative int takes ten bytes on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int subtype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int page;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int quality;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rank;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"has_code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int has_code;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"subtype1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype1;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int star;

        /// <summary>
        /// Setting MsgId here means every instance has its identifier before Read passes MsgId to
        /// LuaProtoUtility for the extend table.
        /// </summary>
        public MsgRequestNewStallList()
        {
            MsgId = 3498310244;
        }

        /// <summary>
        /// Fills fields from the current position of reader until ReadFieldHeader reports the end
        /// of the message or of the enclosing sub-item. Fields that do not appear keep whatever
        /// value the instance already held.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset before decoding so that a reused instance only exposes unknown fields from
            // this read.
            extend = null;
            int num;
            // ReadFieldHeader returns the field number of the next header, or 0 at the end of the
            // data. Any positive number, known or not, enters the switch.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    subtype = reader.ReadInt32();
                    break;

                case 2:
                    page = reader.ReadInt32();
                    break;

                case 3:
                    is_rate = reader.ReadInt32();
                    break;

                case 4:
                    quality = reader.ReadInt32();
                    break;

                case 5:
                    rank = reader.ReadInt32();
                    break;

                case 6:
                    has_code = reader.ReadInt32();
                    break;

                case 7:
                    subtype1 = reader.ReadInt32();
                    break;

                case 8:
                    star = reader.ReadInt32();
                    break;
                // Field numbers outside 1 to 8 reach this branch, so a sender with a newer schema
                // can add fields without breaking this decoder.
                default:
                    // Reading an unknown field depends on the Lua runtime: LuaManager.Instance and
                    // its LuaEnv must exist at this point.
                    var env = LuaManager.Instance.LuaEnv;
                    // Created lazily, once per Read, so messages with only known fields never
                    // allocate a Lua table.
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    // The field number and MsgId tell LuaProtoUtility where the value belongs
                    // inside extend. The loop then goes straight to the next header, so this call
                    // must leave the reader past the value of this field.
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Each field is written as a varint header followed by a varint value, and only when it is
        /// non-zero. For example, page = 3 with every other field zero produces the two bytes 0x10
        /// 0x03: (2 &lt;&lt; 3) | 0 is 0x10. The extend table is not written back.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is the default, so it is omitted. A receiver that starts from a fresh instance
            // reads a missing field as the same zero.
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
            if (page != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(page, writer);
            }
            if (is_rate != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_rate, writer);
            }
            if (quality != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
            if (rank != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            if (has_code != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(has_code, writer);
            }
            if (subtype1 != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype1, writer);
            }
            if (star != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            }
        }
    }
    /// <summary>
    /// Request with two optional integer fields. It decodes and encodes the same way as the list
    /// request above.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallTypeList")]
    public class MsgRequestNewStallTypeList : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Filled only by Read, with fields whose numbers are not 1 or 2; null otherwise.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;

        public MsgRequestNewStallTypeList()
        {
            // Fixed identifier for this message type, set before any Read can hand it to
            // LuaProtoUtility.
            MsgId = 1829020388;
        }

        /// <summary>
        /// The switch knows only fields 1 and 2. Every other number goes through the Lua fallback,
        /// which needs LuaManager's environment.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    type = reader.ReadInt32();
                    break;

                case 2:
                    is_rate = reader.ReadInt32();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// With type = 1 and is_rate = 0 the output is 0x08 0x01. is_rate is left out because it is
        /// zero.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(type, writer);
            }
            if (is_rate != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_rate, writer);
            }
        }
    }
    /// <summary>
    /// One item entry made of seven optional fields. It is sent on its own or as an element of
    /// salelist. When nested, its Read stops at the end of the enclosing sub-item rather than at
    /// the end of the stream.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"NewStallOnSaleItemData")]
    public class NewStallOnSaleItemData : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Per-item store for unknown field numbers. Each element of a list decodes into its own
        /// table.
        /// </summary>
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int itemid;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int index;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stallgrid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stallgrid;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int price;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int item_type;

        /// <summary>
        /// The only unsigned field here. It uses ReadUInt32 and WriteUInt32, so values above
        /// int.MaxValue encode as a varint of up to five bytes instead of the ten a negative int
        /// would need.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint code;

        /// <summary>
        /// Constructed both directly and by MsgRequestNewStallOnSales.Read for each list element,
        /// so every element gets this MsgId.
        /// </summary>
        public NewStallOnSaleItemData()
        {
            MsgId = 2407723180;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            // The local num holds the current field number and hides the field of the same name
            // within this method.
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    itemid = reader.ReadInt32();
                    break;

                case 2:
                    // this.num is needed because the local num shadows the field. Without it, the
                    // decoded value would overwrite the loop variable and be lost from the
                    // message.
                    this.num = reader.ReadInt32();
                    break;

                case 3:
                    index = reader.ReadInt32();
                    break;

                case 4:
                    stallgrid = reader.ReadInt32();
                    break;

                case 5:
                    price = reader.ReadInt32();
                    break;

                case 6:
                    item_type = reader.ReadInt32();
                    break;

                case 7:
                    code = reader.ReadUInt32();
                    break;
                // Numbers other than 1 to 7 are kept in this element's extend, not in the table of
                // the enclosing list message.
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Write has no local named num, so num below refers to the field. Unset entries contribute
        /// no bytes, and an all-zero item writes an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            // This is the count field and not a field number, since no local shadows it in Write.
            if (num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            if (index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(index, writer);
            }
            if (stallgrid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(stallgrid, writer);
            }
            if (price != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
            if (item_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(item_type, writer);
            }
            // The check compares against default(uint), which is 0.
            if (code != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(code, writer);
            }
        }
    }
    /// <summary>
    /// Request carrying a repeated list of item entries under field 1, each one a length-delimited
    /// sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallOnSales")]
    public class MsgRequestNewStallOnSales : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Initialised to an empty list so Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"salelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NewStallOnSaleItemData> salelist = new global::System.Collections.Generic.List<NewStallOnSaleItemData>();

        public MsgRequestNewStallOnSales()
        {
            MsgId = 819809855;
        }

        /// <summary>
        /// A run of consecutive field-1 entries is read into salelist in one pass. Other field
        /// numbers follow the usual Lua fallback.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    // Captured before the inner loop because the reader's current field number
                    // changes as sub-items are decoded.
                    int fieldNumber = reader.FieldNumber;
                    // Drops items left from an earlier use of this instance before the run of
                    // repeated entries is read.
                    salelist.Clear();
                    // Each iteration reads one length-prefixed element. TryReadFieldHeader
                    // consumes the next header only if it is field 1 again; otherwise it leaves
                    // the header for the outer loop.
                    do 
                    {
                        // StartSubItem bounds reading to the element's length prefix, so the
                        // nested Read sees ReadFieldHeader return 0 at the element's end instead
                        // of running into the next field.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::game_common.net_msg.NewStallOnSaleItemData subItem = new NewStallOnSaleItemData();
                        // The element's own Read resets its extend and fills its fields. It uses
                        // the same reader, now limited to this element.
                        subItem.Read(reader);
                        salelist.Add(subItem);
                        // EndSubItem closes the bound opened by StartSubItem. The token pairs
                        // them, so each StartSubItem needs exactly one matching EndSubItem.
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// Writes one field-1 header and one sub-message per element, in list order. An empty list
        /// writes nothing, and so does a null one because of the check below.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // salelist is a public field that a caller can set to null, so it is checked before
            // iterating.
            if (salelist != null)
            {
                foreach (var subItem in salelist)
                {
                    // Wire type String is the length-delimited type that nested messages require.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem wrap the element's Write so that its length
                    // prefix matches the bytes the element actually produced.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(subItem, writer);
                    subItem.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }
    /// <summary>
    /// Request with no fields. Its identity comes only from MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallSelfList")]
    public class MsgRequestNewStallSelfList : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// MsgId is the only state set on this message.
        /// </summary>
        public MsgRequestNewStallSelfList()
        {
            MsgId = 4094420343;
        }

        /// <summary>
        /// There are no fields to decode, so nothing is read.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        /// <summary>
        /// The encoded body is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Request with a single optional integer field, grid, under field number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallOffSales")]
    public class MsgRequestNewStallOffSales : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int grid;

        public MsgRequestNewStallOffSales()
        {
            MsgId = 4039268962;
        }

        /// <summary>
        /// Any field number other than 1 ends up in extend through LuaProtoUtility.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    grid = reader.ReadInt32();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// grid = 0 writes nothing, and grid = 5 writes 0x08 0x05.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (grid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
            }
        }
    }
    /// <summary>
    /// Another request with no fields, told apart only by its MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewStallWithdraw")]
    public class MsgRequestNewStallWithdraw : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestNewStallWithdraw()
        {
            MsgId = 1935430983;
        }

        /// <summary>
        /// Nothing to decode.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        /// <summary>
        /// Nothing to encode, so the body has zero bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Request mixing one string field with five integer fields and one unsigned field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestNewBuyStallItem")]
    public class MsgRequestNewBuyStallItem : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Starts as the empty string, which Write treats as unset. The empty string is also the
        /// value a fresh receiver reports when field 1 is absent.
        /// </summary>
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemkey = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"buyprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int buyprice;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num;

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"is_rate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_rate;

        [global::System.ComponentModel.DefaultValue(default(uint))]
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint code;

        public MsgRequestNewBuyStallItem()
        {
            MsgId = 1892044810;
        }

        /// <summary>
        /// Follows the same header loop as the other messages. Field 1 is read as a
        /// length-delimited string and the rest as varints.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    // ReadString consumes the length prefix and then the string bytes.
                    itemkey = reader.ReadString();
                    break;

                case 2:
                    subtype = reader.ReadInt32();
                    break;

                case 3:
                    buyprice = reader.ReadInt32();
                    break;

                case 4:
                    // Assigns the field, not the local loop variable num, which shadows it in this
                    // method.
                    this.num = reader.ReadInt32();
                    break;

                case 5:
                    is_rate = reader.ReadInt32();
                    break;

                case 6:
                    code = reader.ReadUInt32();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Fields go out in number order. For example, itemkey "ab" alone writes 0x0A 0x02 followed
        /// by the two characters, where 0x0A is (1 &lt;&lt; 3) | 2.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Compares by string value, so an empty key is left out while any non-empty key is
            // written.
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
            if (buyprice != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buyprice, writer);
            }
            // num here is the field, since Write declares no local of that name.
            if (num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            if (is_rate != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_rate, writer);
            }
            if (code != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(code, writer);
            }
        }
    }
    /// <summary>
    /// Request carrying a repeated list of integers under field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetNewStallItemPrice")]
    public class MsgRequestGetNewStallItemPrice : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Starts empty and non-null, so Read can add to it directly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> itemlist = new global::System.Collections.Generic.List<int>();

        public MsgRequestGetNewStallItemPrice()
        {
            MsgId = 3168794614;
        }

        /// <summary>
        /// Accepts field 1 in both encodings a repeated scalar can use: packed, as one
        /// length-delimited block, or unpacked, as one header per value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    // Packed form: a single length-delimited header whose payload is a run of
                    // varints, for example 0x0A 0x02 0x05 0x07 for the values 5 and 7.
                    if (reader.WireType == global::ProtoBuf.WireType.String)
                    {
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue stays true while bytes remain inside the packed block, so
                        // each pass reads one varint until the block's length is used up.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                            itemlist.Add(reader.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // Unpacked form: the value follows its own header, and TryReadFieldHeader
                        // keeps going while the next header is also field 1. For the values 5 and
                        // 7 the bytes are 0x08 0x05 0x08 0x07.
                        int fieldNumber = reader.FieldNumber;
                        do 
                        {
                            itemlist.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// Emits the unpacked form, one field-1 header per value. The list 5, 7 becomes 0x08 0x05
        /// 0x08 0x07, which the Read above decodes through its non-packed branch.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A caller may assign null to the public list. In that case nothing is written.
            if (itemlist != null)
            {
                foreach (var i in itemlist)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(i, writer);
                }
            }
        }
    }
    /// <summary>
    /// Request with a string key under field 1 and an integer under field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetNewStallItemEquip")]
    public class MsgRequestGetNewStallItemEquip : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemkey = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        public MsgRequestGetNewStallItemEquip()
        {
            MsgId = 2221151903;
        }

        /// <summary>
        /// Known fields are 1 and 2. Others go to extend through the Lua runtime.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    itemkey = reader.ReadString();
                    break;

                case 2:
                    subtype = reader.ReadInt32();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Skips an empty itemkey and a zero subtype. With neither set, the body is empty.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }
    /// <summary>
    /// Same fields and encoding as the previous request, but a different MsgId marks it as a
    /// different message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetNewStallItemPet")]
    public class MsgRequestGetNewStallItemPet : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemkey = "";

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int subtype;

        public MsgRequestGetNewStallItemPet()
        {
            MsgId = 291395381;
        }

        /// <summary>
        /// Decodes field 1 as a string and field 2 as a varint.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    itemkey = reader.ReadString();
                    break;

                case 2:
                    subtype = reader.ReadInt32();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Output order is field 1, then field 2, each only when not at its default.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }
    /// <summary>
    /// Request with no fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetFollowStallItemList")]
    public class MsgRequestGetFollowStallItemList : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetFollowStallItemList()
        {
            MsgId = 1664692330;
        }

        /// <summary>
        /// Nothing is read, because the message declares no fields.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Request with a single string field, itemkey.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestFollowStallItem")]
    public class MsgRequestFollowStallItem : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemkey = "";

        public MsgRequestFollowStallItem()
        {
            MsgId = 2636577653;
        }

        /// <summary>
        /// Field 1 fills itemkey, and any other number is stored in extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    itemkey = reader.ReadString();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// An empty itemkey produces an empty body.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
        }
    }
    /// <summary>
    /// Has the same single-string layout as the previous request and differs only in MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestCancelFollowStallItem")]
    public class MsgRequestCancelFollowStallItem : global::ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string itemkey = "";

        public MsgRequestCancelFollowStallItem()
        {
            MsgId = 3887596854;
        }

        /// <summary>
        /// Decoding matches the previous request: the string goes in field 1 and everything else
        /// goes to the Lua fallback.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int num;
            while (((num = reader.ReadFieldHeader()) > 0))
            {
                switch (num)
                {
                case 1:
                    itemkey = reader.ReadString();
                    break;
                default:
                    var env = LuaManager.Instance.LuaEnv;
                    if (extend == null)
                        extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                    LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, num);
                    break;
                }
            }
        }
        /// <summary>
        /// Writes field 1 only when itemkey is not the empty string.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
        }
    }
}
