/*
 * Defines the stall request and response messages as protobuf-net contracts with hand-written Read
 * and Write methods, plus a Register method that passes each message type and its numeric id to
 * MsgFactory.RegCreator. Every Write emits a field only when it differs from its default, so zero
 * ints, empty strings and null sub-messages are absent on the wire, and Read then leaves those
 * fields at their initial values. Every Read loops over field headers, dispatches on the field
 * number and skips any number it does not know. Nested messages and list elements are each wrapped
 * in a length-delimited sub-item and decoded by the element type's own Read.
 */
using ProtoBuf;
using System.Collections.Generic;
using System;


namespace game_common.net_msg
{
    public class StallMsg_register
    {
        /// <summary>
        /// Registers twenty-two message types, each under a fixed uint id. For every type defined
        /// below, the id given here is the same one its constructor stores in MsgId, so changing
        /// one without the other leaves the two out of step.
        /// </summary>
        public static void Register()
        {
            {
                MsgFactory.RegCreator<MsgRequestStallList>((uint)1546357407);
                MsgFactory.RegCreator<MsgRequestStallRemainTime>((uint)3501129483);
                MsgFactory.RegCreator<MsgRequestStallRefresh>((uint)2700150096);
                MsgFactory.RegCreator<StallOnSaleItemData>((uint)3049498217);
                MsgFactory.RegCreator<MsgRequestStallOnSales>((uint)2122219694);
                MsgFactory.RegCreator<MsgRequestStallSelfList>((uint)1934484843);
                MsgFactory.RegCreator<MsgRequestStallOffSales>((uint)2005162622);
                MsgFactory.RegCreator<MsgRequestStallReOnSale>((uint)2938954161);
                MsgFactory.RegCreator<MsgRequestStallOffSalesOneKey>((uint)1487144766);
                MsgFactory.RegCreator<MsgRequestStallWithdraw>((uint)4095366491);
                MsgFactory.RegCreator<MsgRequestBuyStallItem>((uint)1046847131);
                MsgFactory.RegCreator<MsgRequestGetStallItemPrice>((uint)287195107);
                MsgFactory.RegCreator<MsgRequestGetStallItemEquip>((uint)698736266);
                MsgFactory.RegCreator<MsgResponseStallList>((uint)2522627151);
                MsgFactory.RegCreator<MsgResponseStallRemainTime>((uint)935826723);
                MsgFactory.RegCreator<MsgResponseStallSelfList>((uint)2399476431);
                MsgFactory.RegCreator<MsgResponseStallOnSales>((uint)2399754485);
                MsgFactory.RegCreator<MsgResponseBuyStallItem>((uint)3474081472);
                MsgFactory.RegCreator<StallItemPrice>((uint)1929645416);
                MsgFactory.RegCreator<MsgResponseGetStallItemPrice>((uint)3777298022);
                MsgFactory.RegCreator<MsgResponseStallRefresh>((uint)1367792907);
                MsgFactory.RegCreator<MsgResponseStallBeBuy>((uint)3564804375);
            }
        }
    }

    /// <summary>
    /// Request with a single int subtype in field 1. With subtype = 3, Write produces the bytes
    /// 0x08 0x03: first the header (1 &lt;&lt; 3) | 0 for a varint field, then the value. With
    /// subtype = 0 it produces no bytes at all.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"MsgRequestStallList")]
    public class MsgRequestStallList : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// TwosComplement means a negative value is written as a plain varint, so it takes ten
        /// bytes on the wire instead of being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subtype;

        public MsgRequestStallList()
        {
            // This is the same id that Register passes to RegCreator for this type.
            MsgId = 1546357407;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item,
            // which ends the loop; any positive value is the number of the next field.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        subtype = reader.ReadInt32();
                        break;
                    default:
                        // Unknown field numbers are skipped instead of rejected, so input that
                        // carries extra fields still decodes.
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A zero subtype is left out. The reader sees this as an absent field and keeps its
            // own 0, so both cases give the same value after a round trip.
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields of its own: Read consumes nothing and Write emits nothing, so only
    /// the MsgId tells it apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallRemainTime")]
    public class MsgRequestStallRemainTime : ProtoBuf.Net.Msg
    {

        public MsgRequestStallRemainTime()
        {
            MsgId = 3501129483;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Request with refreshtype in field 1 and subtype in field 2; each is left off the wire when
    /// it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallRefresh")]
    public class MsgRequestStallRefresh : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"refreshtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int refreshtype;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subtype;

        public MsgRequestStallRefresh()
        {
            MsgId = 2700150096;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        refreshtype = reader.ReadInt32();
                        break;
                    // The header for field 2 is (2 << 3) | 0 = 16, the varint wire type, which
                    // matches what Write emits below.
                    case 2:
                        subtype = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in ascending order, but Read accepts them in any order because it
            // switches on each header separately.
            if (refreshtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(refreshtype, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }

    /// <summary>
    /// Describes one item in a sale list. It is a Msg with its own id, but in this file it is read
    /// and written as a nested sub-item of MsgRequestStallOnSales and MsgRequestStallReOnSale. All
    /// seven fields are optional varints that Write leaves out when they are 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StallOnSaleItemData")]
    public class StallOnSaleItemData : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int itemid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int index;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"stallgrid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int stallgrid;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int price;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int quality;

        /// <summary>
        /// This field is unsigned, so it is read with ReadUInt32 and written with WriteUInt32, and
        /// values above int.MaxValue keep their full range.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint code;

        public StallOnSaleItemData()
        {
            MsgId = 3049498217;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        num = reader.ReadInt32();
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
                        quality = reader.ReadInt32();
                        break;
                    case 7:
                        code = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Emits fields 1 to 7 in order. An all-zero instance writes no bytes, which still forms a
        /// valid empty sub-item when it is nested.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemid != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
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
            if (quality != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
            // The uint comparison against default(uint) means only a code of exactly 0 is left
            // out.
            if (code != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(code, writer);
            }
        }
    }

    /// <summary>
    /// Request carrying a list of StallOnSaleItemData, with each element written as its own field 1
    /// entry.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallOnSales")]
    public class MsgRequestStallOnSales : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Never null after construction. Read clears it before filling it, so a reused instance
        /// does not keep older entries.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"salelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StallOnSaleItemData> salelist = new global::System.Collections.Generic.List<StallOnSaleItemData>();

        public MsgRequestStallOnSales()
        {
            MsgId = 2122219694;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The current field number is saved so the do-while below keeps consuming
                        // entries for as long as the next header repeats it.
                        int fieldNumber1 = reader.FieldNumber;
                        // The list is cleared at the start of each run of consecutive field 1
                        // entries. If another field split those entries into two runs, the later
                        // run would replace the earlier one. Write emits all entries as one run,
                        // so its own output round-trips.
                        salelist.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the nested Read to
                            // that many bytes, so the element's header loop stops at the element's
                            // end. EndSubItem must follow to resume reading the outer message.
                            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            StallOnSaleItemData msg3 = new StallOnSaleItemData();
                            msg3.Read(reader);
                            salelist.Add(msg3);
                            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber1));
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An empty list writes nothing, and on the receiving side the reader's own list simply
            // stays empty.
            if (salelist != null)
            {
                global::System.Collections.Generic.List<StallOnSaleItemData> list1 = salelist;
                foreach (StallOnSaleItemData item in list1)
                {
                    // WireType.String is the length-delimited wire type used for nested messages,
                    // which gives the header (1 << 3) | 2 = 10.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the element's Write so that the element
                    // is prefixed with its byte length.
                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
    }

    /// <summary>
    /// Another request with no fields of its own; only its MsgId distinguishes it.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallSelfList")]
    public class MsgRequestStallSelfList : ProtoBuf.Net.Msg
    {

        public MsgRequestStallSelfList()
        {
            MsgId = 1934484843;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Request naming a single grid as an int in field 1, which is left out when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallOffSales")]
    public class MsgRequestStallOffSales : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int grid;

        public MsgRequestStallOffSales()
        {
            MsgId = 2005162622;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        grid = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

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
    /// Request wrapping a single StallOnSaleItemData in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallReOnSale")]
    public class MsgRequestStallReOnSale : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Null by default, and while it is null Write emits no field 1 at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public StallOnSaleItemData item;

        public MsgRequestStallReOnSale()
        {
            MsgId = 2938954161;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Field 1 is expected as a length-delimited sub-message, and StartSubItem
                        // limits the nested Read to its length.
                        ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing item is reused, so Read merges the incoming sub-message into
                        // it instead of replacing it, and fields that are absent from the wire
                        // keep their previous values.
                        if (item == null)
                            item = new StallOnSaleItemData();
                        item.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (item != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                item.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
            }
        }
    }

    /// <summary>
    /// Request with no fields of its own; Read and Write do nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallOffSalesOneKey")]
    public class MsgRequestStallOffSalesOneKey : ProtoBuf.Net.Msg
    {

        public MsgRequestStallOffSalesOneKey()
        {
            MsgId = 1487144766;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Request with no fields of its own; Read and Write do nothing.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestStallWithdraw")]
    public class MsgRequestStallWithdraw : ProtoBuf.Net.Msg
    {

        public MsgRequestStallWithdraw()
        {
            MsgId = 4095366491;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Buy request made up of an item key string plus the page, subtype and buyprice ints and a
    /// uint code, in fields 1 to 5.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestBuyStallItem")]
    public class MsgRequestBuyStallItem : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Starts as the empty string, which Write treats as absent, so an unset key is never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string itemkey = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int page;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subtype;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"buyprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buyprice;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint code;

        public MsgRequestBuyStallItem()
        {
            MsgId = 1046847131;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // ReadString takes the length-delimited bytes as the new key, replacing
                        // the initial empty string.
                        itemkey = reader.ReadString();
                        break;
                    case 2:
                        page = reader.ReadInt32();
                        break;
                    case 3:
                        subtype = reader.ReadInt32();
                        break;
                    case 4:
                        buyprice = reader.ReadInt32();
                        break;
                    case 5:
                        code = reader.ReadUInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Only a non-empty key is sent, as a length-delimited string under header 10.
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
            if (page != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(page, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
            if (buyprice != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buyprice, writer);
            }
            if (code != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(code, writer);
            }
        }
    }

    /// <summary>
    /// Request listing item ids as the repeated int field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetStallItemPrice")]
    public class MsgRequestGetStallItemPrice : ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Unlike the message lists, this list is not cleared by Read, so reading into a reused
        /// instance appends to the ids already there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> itemlist = new global::System.Collections.Generic.List<int>();

        public MsgRequestGetStallItemPrice()
        {
            MsgId = 287195107;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Accepts both encodings of a repeated int. In the packed form, one
                        // length-delimited field holds consecutive varints that are read until the
                        // sub-item ends; in the unpacked form, each varint has its own header. For
                        // example, the ids 5 and 7 are 0x0A 0x02 0x05 0x07 when packed and 0x08
                        // 0x05 0x08 0x07 when unpacked.
                        if (reader.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                itemlist.Add(reader.ReadInt32());
                            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        }
                        else
                        {
                            // In the unpacked form, values are read for as long as the next header
                            // repeats field 1.
                            int fieldNumber1 = reader.FieldNumber;
                            do
                            {
                                itemlist.Add(reader.ReadInt32());
                            } while (reader.TryReadFieldHeader(fieldNumber1));
                        }
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Write always uses the unpacked form, with one varint header per id; Read above accepts
        /// this as well as packed input.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemlist != null)
            {
                global::System.Collections.Generic.List<int> list1 = itemlist;
                foreach (int item in list1)
                {
                    // Each id gets its own header, so a list of n ids costs n header bytes on top
                    // of the values.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
                }
            }
        }
    }

    /// <summary>
    /// Request for an item's equipment details, keyed by itemkey along with page and subtype. Its
    /// layout matches the first three fields of MsgRequestBuyStallItem.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetStallItemEquip")]
    public class MsgRequestGetStallItemEquip : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemkey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string itemkey = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int page;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subtype;

        public MsgRequestGetStallItemEquip()
        {
            MsgId = 698736266;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        itemkey = reader.ReadString();
                        break;
                    case 2:
                        page = reader.ReadInt32();
                        break;
                    case 3:
                        subtype = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemkey != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(itemkey, writer);
            }
            if (page != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(page, writer);
            }
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }

    /// <summary>
    /// Response carrying a list of StallItemSyncObj in field 1, plus subtype and updatetype ints in
    /// fields 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallList")]
    public class MsgResponseStallList : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StallItemSyncObj> stalllist = new global::System.Collections.Generic.List<StallItemSyncObj>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int subtype;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"updatetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int updatetype;

        public MsgResponseStallList()
        {
            MsgId = 2522627151;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // Reads by runs, as MsgRequestStallOnSales does: a run continues while the
                        // next header is still field 1.
                        int fieldNumber1 = reader.FieldNumber;
                        // The list is cleared at the start of each run of field 1 entries, and
                        // each element is parsed by StallItemSyncObj.Read inside its own sub-item.
                        stalllist.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            StallItemSyncObj msg7 = new StallItemSyncObj();
                            msg7.Read(reader);
                            stalllist.Add(msg7);
                            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber1));
                        break;
                    case 2:
                        subtype = reader.ReadInt32();
                        break;
                    case 3:
                        updatetype = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// The list is written before the two ints, which keeps the fields in ascending order.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (stalllist != null)
            {
                global::System.Collections.Generic.List<StallItemSyncObj> list1 = stalllist;
                foreach (StallItemSyncObj item in list1)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            // A subtype or updatetype of 0 is not sent, and it reads back as 0.
            if (subtype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
            if (updatetype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(updatetype, writer);
            }
        }
    }

    /// <summary>
    /// Response with a single int remaintime; a value of 0 is not sent and reads back as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallRemainTime")]
    public class MsgResponseStallRemainTime : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"remaintime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int remaintime;

        public MsgResponseStallRemainTime()
        {
            MsgId = 935826723;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        remaintime = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (remaintime != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(remaintime, writer);
            }
        }
    }

    /// <summary>
    /// Response listing StallSelfItemSyncObj entries in field 1, with an updatetype int in field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallSelfList")]
    public class MsgResponseStallSelfList : ProtoBuf.Net.Msg
    {

        [global::ProtoBuf.ProtoMember(1, Name = @"stalllist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StallSelfItemSyncObj> stalllist = new global::System.Collections.Generic.List<StallSelfItemSyncObj>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"updatetype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int updatetype;

        public MsgResponseStallSelfList()
        {
            MsgId = 2399476431;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The list is cleared at the start of each run of field 1 entries, as in
                        // MsgResponseStallList.
                        int fieldNumber1 = reader.FieldNumber;
                        stalllist.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            StallSelfItemSyncObj msg3 = new StallSelfItemSyncObj();
                            msg3.Read(reader);
                            stalllist.Add(msg3);
                            ProtoBuf.ProtoReader.EndSubItem(token1, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber1));
                        break;
                    case 2:
                        updatetype = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors Read: each list element becomes a length-delimited field 1 entry, followed by
        /// updatetype when it is non-zero.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (stalllist != null)
            {
                global::System.Collections.Generic.List<StallSelfItemSyncObj> list1 = stalllist;
                foreach (StallSelfItemSyncObj item in list1)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            // updatetype is written after the whole list, so the list entries form one run and
            // Read does not clear any of them.
            if (updatetype != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(updatetype, writer);
            }
        }
    }

}
