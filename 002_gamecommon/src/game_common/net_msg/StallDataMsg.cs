/*
 * Defines protobuf wire messages for stall trading and static helpers that copy or merge those
 * messages field by field. Each message class sets its numeric MsgId in the constructor, reads
 * tagged fields in a loop until the stream ends, and writes only fields whose value differs from
 * the default. The helper classes come in pairs: Copy overwrites every field of dest from src,
 * while Merge takes only non-default scalar values and replaces lists wholesale.
 * StallNewMsg_register pairs message types with numeric ids through MsgFactory.RegCreator so that
 * instances can later be created from an id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using UnityEngine;

namespace game_common.net_msg
{
    /// <summary>
    /// Reply that carries two integer codes, result and reason; the fields are public, and Read and
    /// Write access them directly without reflection.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallOnSales")]
    public class MsgResponseStallOnSales : global::ProtoBuf.Net.Msg
    {
        public MsgResponseStallOnSales()
        {
            // The id is fixed per message type; StallNewMsg_register pairs the same kind of number
            // with a type, so the number is what tells message types apart.
            MsgId = 2399754485;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message, so the loop consumes every
            // field. Fields absent from the stream keep whatever value the instance already held,
            // which for a freshly constructed instance is 0.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    // Unknown tags are skipped rather than rejected, so a sender may add fields
                    // with new tag numbers without breaking this reader.
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is the default and is not written; a reader then leaves the field at 0, so
            // sending 0 and omitting the field give the same result.
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }

        /// <summary>
        /// TwosComplement stores the int as a plain varint, so small positive values take one byte,
        /// but a negative value such as -1 is sign-extended to 64 bits and takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason;
    }

    /// <summary>
    /// Purchase reply: result and reason codes plus a string key and an integer subtype, on tags 1
    /// to 4.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseBuyStallItem")]
    public class MsgResponseBuyStallItem : global::ProtoBuf.Net.Msg
    {
        public MsgResponseBuyStallItem()
        {
            MsgId = 3474081472;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    case 3:
                        // Tag 3 is length-delimited; ReadString decodes the bytes as a string and
                        // replaces the "" set by the field initializer.
                        key = reader.ReadString();
                        break;
                    case 4:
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
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
            // An empty key counts as the default and is left out, so a reader sees "" whether the
            // sender held "" or never set the key.
            if (key != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(key, writer);
            }
            if (subtype != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason;

        /// <summary>
        /// The "" initializer matches the DefaultValue attribute and the Write check, so a new
        /// instance and one read from an empty message compare equal.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key = "";

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int subtype;
    }

    /// <summary>
    /// Pairs an item id with a price. It derives from Msg and gets its own MsgId, yet
    /// MsgResponseGetStallItemPrice reads and writes it as a nested entry through its own Read and
    /// Write.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"StallItemPrice")]
    public class StallItemPrice : global::ProtoBuf.Net.Msg
    {
        public StallItemPrice()
        {
            MsgId = 1929645416;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
                {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        itemprice = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (itemid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            if (itemprice != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(itemprice, writer);
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"itemprice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemprice;
    }

    /// <summary>
    /// Reply holding a repeated list of StallItemPrice entries under tag 1, each encoded as a
    /// length-delimited sub-message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetStallItemPrice")]
    public class MsgResponseGetStallItemPrice : global::ProtoBuf.Net.Msg
    {
        public MsgResponseGetStallItemPrice()
        {
            MsgId = 3777298022;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
                {
                    case 1:
                        {
                            // The local alias refers to the same list object, so entries added
                            // here land directly in itemlist.
                            global::System.Collections.Generic.List<game_common.net_msg.StallItemPrice> list = itemlist;
                            int field = reader.FieldNumber;
                            // Clearing on the first tag-1 header means the list reflects only this
                            // stream rather than appending to earlier contents of a reused
                            // instance.
                            list.Clear();
                            // StartSubItem limits the reader to one entry's length, so
                            // instance.Read stops at that entry's end; TryReadFieldHeader then
                            // consumes the next header only if it is again tag 1, so consecutive
                            // entries are read in one pass.
                            do
                            {
                                var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                                game_common.net_msg.StallItemPrice instance = new game_common.net_msg.StallItemPrice();
                                instance.Read(reader);
                                list.Add(instance);
                                global::ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            }
                            while (reader.TryReadFieldHeader(field));
                        }
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // An empty list writes nothing, so a reader gets an empty list back; setting itemlist
            // to null also writes nothing.
            if (itemlist != null)
            {
                foreach (game_common.net_msg.StallItemPrice item in itemlist)
                {
                    // WireType.String is the length-delimited wire type, used here for nested
                    // messages as well as for text.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once item.Write has run, so the two calls must stay paired around every
                    // entry.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }

        /// <summary>
        /// Unlike the scalar fields this member has no DefaultValue; the initializer supplies an
        /// empty list so Read can call Clear and Add without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"itemlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.StallItemPrice> itemlist = new List<StallItemPrice>();
    }

    /// <summary>
    /// Refresh reply carrying a result code and the subtype it applies to.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallRefresh")]
    public class MsgResponseStallRefresh : global::ProtoBuf.Net.Msg
    {
        public MsgResponseStallRefresh()
        {
            MsgId = 1367792907;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
                {
                    case 1:
                        result = reader.ReadInt32();
                        break;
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
            if (result != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (subtype != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int subtype;
    }

    /// <summary>
    /// Single-field message with an integer grid on tag 1; as with the other fields, a grid of 0 is
    /// not written.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseStallBeBuy")]
    public class MsgResponseStallBeBuy : global::ProtoBuf.Net.Msg
    {
        public MsgResponseStallBeBuy()
        {
            MsgId = 3564804375;
        }
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                int tag = num;
                switch (tag)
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
            if (grid != 0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(grid, writer);
            }
        }

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"grid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int grid;
    }


    /// <summary>
    /// Copy assigns every field unconditionally, so it also copies zeros. Merge assigns a field
    /// only when src holds a non-default value, so a zero in src never clears dest.
    /// </summary>
    public class MsgRequestStallListHelper
    {
        public static void Copy(MsgRequestStallList dest,MsgRequestStallList src)
        {
            dest.subtype = src.subtype;

        }

        /// <summary>
        /// Example: dest.subtype 4 with src.subtype 0 leaves dest at 4; src.subtype 7 makes it 7.
        /// </summary>
        public static void Merge(MsgRequestStallList dest,MsgRequestStallList src)
        {
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

        }
    }

    /// <summary>
    /// Both methods are empty and change nothing, whatever is passed in.
    /// </summary>
    public class MsgRequestStallRemainTimeHelper
    {
        public static void Copy(MsgRequestStallRemainTime dest,MsgRequestStallRemainTime src)
        {

        }

        public static void Merge(MsgRequestStallRemainTime dest,MsgRequestStallRemainTime src)
        {

        }
    }

    public class MsgRequestStallRefreshHelper
    {
        public static void Copy(MsgRequestStallRefresh dest,MsgRequestStallRefresh src)
        {
            dest.refreshtype = src.refreshtype;
            dest.subtype = src.subtype;

        }

        public static void Merge(MsgRequestStallRefresh dest,MsgRequestStallRefresh src)
        {
            if (src.refreshtype != 0)
            {
                dest.refreshtype = src.refreshtype;
            }

            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

        }
    }
    /// <summary>
    /// Copy transfers all seven fields. Merge checks each one separately, so one call can update
    /// price while keeping the existing num and stallgrid.
    /// </summary>
    public class StallOnSaleItemDataHelper
    {
        public static void Copy(StallOnSaleItemData dest,StallOnSaleItemData src)
        {
            dest.itemid = src.itemid;
            dest.num = src.num;
            dest.index = src.index;
            dest.stallgrid = src.stallgrid;
            dest.price = src.price;
            dest.quality = src.quality;
            dest.code = src.code;

        }

        public static void Merge(StallOnSaleItemData dest,StallOnSaleItemData src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }

            if (src.num != 0)
            {
                dest.num = src.num;
            }

            if (src.index != 0)
            {
                dest.index = src.index;
            }

            if (src.stallgrid != 0)
            {
                dest.stallgrid = src.stallgrid;
            }

            if (src.price != 0)
            {
                dest.price = src.price;
            }

            if (src.quality != 0)
            {
                dest.quality = src.quality;
            }

            // The 0u literal is compared against code, so a value of 0 is treated as unset and
            // leaves dest.code unchanged.
            if (src.code != 0u)
            {
                dest.code = src.code;
            }

        }
    }

    /// <summary>
    /// Rebuilds dest.salelist from new StallOnSaleItemData objects filled by
    /// StallOnSaleItemDataHelper.Copy, so dest holds its own entry objects and later edits to src
    /// entries do not reach dest.
    /// </summary>
    public class MsgRequestStallOnSalesHelper
    {
        public static void Copy(MsgRequestStallOnSales dest,MsgRequestStallOnSales src)
        {
            dest.salelist.Clear();
            foreach(var item in src.salelist)
            {
                var copy = new StallOnSaleItemData();
                StallOnSaleItemDataHelper.Copy(copy, item);
                dest.salelist.Add(copy);
            }

        }

        /// <summary>
        /// For the list, Merge behaves exactly like Copy: dest's entries are cleared and replaced,
        /// not merged one by one. Merging a src with an empty list therefore leaves dest empty.
        /// </summary>
        public static void Merge(MsgRequestStallOnSales dest,MsgRequestStallOnSales src)
        {
            dest.salelist.Clear();
            foreach(var item in src.salelist)
            {
                var copy = new StallOnSaleItemData();
                StallOnSaleItemDataHelper.Copy(copy, item);
                dest.salelist.Add(copy);
            }

        }
    }

    public class MsgRequestStallSelfListHelper
    {
        public static void Copy(MsgRequestStallSelfList dest,MsgRequestStallSelfList src)
        {

        }

        public static void Merge(MsgRequestStallSelfList dest,MsgRequestStallSelfList src)
        {

        }
    }

    public class MsgRequestStallOffSalesHelper
    {
        public static void Copy(MsgRequestStallOffSales dest,MsgRequestStallOffSales src)
        {
            dest.grid = src.grid;

        }

        public static void Merge(MsgRequestStallOffSales dest,MsgRequestStallOffSales src)
        {
            if (src.grid != 0)
            {
                dest.grid = src.grid;
            }

        }
    }

    /// <summary>
    /// Handles the nested item object, which may be null on either side.
    /// </summary>
    public class MsgRequestStallReOnSaleHelper
    {
        public static void Copy(MsgRequestStallReOnSale dest,MsgRequestStallReOnSale src)
        {
            // Copy mirrors a null item, so after the call dest.item is null exactly when src.item
            // is.
            if (src.item == null)
            {
                dest.item = null;
            }
            else
            {
                // An existing dest.item is reused and overwritten in place, so any other reference
                // to that object sees the new values.
                if (dest.item == null)
                {
                    dest.item = new StallOnSaleItemData();
                }
                StallOnSaleItemDataHelper.Copy(dest.item, src.item);
            }

        }

        /// <summary>
        /// A null src.item means nothing to merge, so dest.item keeps its current value, null or
        /// not.
        /// </summary>
        public static void Merge(MsgRequestStallReOnSale dest,MsgRequestStallReOnSale src)
        {
            if (src.item != null)
            {
                if (dest.item == null)
                {
                    dest.item = new StallOnSaleItemData();
                }
                // This uses the field-wise Merge, so zero fields of src.item keep dest.item's
                // values; a newly allocated dest.item keeps its field initializers wherever src
                // holds zeros.
                StallOnSaleItemDataHelper.Merge(dest.item, src.item);
            }

        }
    }

    public class MsgRequestStallOffSalesOneKeyHelper
    {
        public static void Copy(MsgRequestStallOffSalesOneKey dest,MsgRequestStallOffSalesOneKey src)
        {

        }

        public static void Merge(MsgRequestStallOffSalesOneKey dest,MsgRequestStallOffSalesOneKey src)
        {

        }
    }

    public class MsgRequestStallWithdrawHelper
    {
        public static void Copy(MsgRequestStallWithdraw dest,MsgRequestStallWithdraw src)
        {

        }

        public static void Merge(MsgRequestStallWithdraw dest,MsgRequestStallWithdraw src)
        {

        }
    }

    /// <summary>
    /// Copies or merges a purchase request; itemkey is a string, so Merge tests it against ""
    /// rather than 0.
    /// </summary>
    public class MsgRequestBuyStallItemHelper
    {
        public static void Copy(MsgRequestBuyStallItem dest,MsgRequestBuyStallItem src)
        {
            dest.itemkey = src.itemkey;
            dest.page = src.page;
            dest.subtype = src.subtype;
            dest.buyprice = src.buyprice;
            dest.code = src.code;

        }

        public static void Merge(MsgRequestBuyStallItem dest,MsgRequestBuyStallItem src)
        {
            // Example: src.itemkey "" and src.page 2 leave dest.itemkey as it was and set
            // dest.page to 2.
            if (src.itemkey != "")
            {
                dest.itemkey = src.itemkey;
            }

            if (src.page != 0)
            {
                dest.page = src.page;
            }

            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

            if (src.buyprice != 0)
            {
                dest.buyprice = src.buyprice;
            }

            if (src.code != 0u)
            {
                dest.code = src.code;
            }

        }
    }

    /// <summary>
    /// Unlike the other list helpers, entries are added as they are, with no per-entry helper copy.
    /// Merge again clears and replaces the whole list.
    /// </summary>
    public class MsgRequestGetStallItemPriceHelper
    {
        public static void Copy(MsgRequestGetStallItemPrice dest,MsgRequestGetStallItemPrice src)
        {
            dest.itemlist.Clear();
            foreach(var item in src.itemlist)
            {
                dest.itemlist.Add(item);
            }

        }

        public static void Merge(MsgRequestGetStallItemPrice dest,MsgRequestGetStallItemPrice src)
        {
            dest.itemlist.Clear();
            foreach(var item in src.itemlist)
            {
                dest.itemlist.Add(item);
            }

        }
    }

    public class MsgRequestGetStallItemEquipHelper
    {
        public static void Copy(MsgRequestGetStallItemEquip dest,MsgRequestGetStallItemEquip src)
        {
            dest.itemkey = src.itemkey;
            dest.page = src.page;
            dest.subtype = src.subtype;

        }

        public static void Merge(MsgRequestGetStallItemEquip dest,MsgRequestGetStallItemEquip src)
        {
            if (src.itemkey != "")
            {
                dest.itemkey = src.itemkey;
            }

            if (src.page != 0)
            {
                dest.page = src.page;
            }

            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

        }
    }

    /// <summary>
    /// Entries are copied one by one through StallItemSyncObjHelper.Copy into new objects, then the
    /// two scalars are assigned.
    /// </summary>
    public class MsgResponseStallListHelper
    {
        public static void Copy(MsgResponseStallList dest,MsgResponseStallList src)
        {
            dest.stalllist.Clear();
            foreach(var item in src.stalllist)
            {
                var copy = new StallItemSyncObj();
                StallItemSyncObjHelper.Copy(copy, item);
                dest.stalllist.Add(copy);
            }
            dest.subtype = src.subtype;
            dest.updatetype = src.updatetype;

        }

        /// <summary>
        /// The list is always replaced, but subtype and updatetype change only when non-zero. So a
        /// src with an empty list and subtype 0 empties dest.stalllist and keeps dest.subtype.
        /// </summary>
        public static void Merge(MsgResponseStallList dest,MsgResponseStallList src)
        {
            dest.stalllist.Clear();
            foreach(var item in src.stalllist)
            {
                var copy = new StallItemSyncObj();
                StallItemSyncObjHelper.Copy(copy, item);
                dest.stalllist.Add(copy);
            }
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

            if (src.updatetype != 0)
            {
                dest.updatetype = src.updatetype;
            }

        }
    }

    /// <summary>
    /// Copies or merges the single remaintime field; Merge leaves dest unchanged when
    /// src.remaintime is 0.
    /// </summary>
    public class MsgResponseStallRemainTimeHelper
    {
        public static void Copy(MsgResponseStallRemainTime dest,MsgResponseStallRemainTime src)
        {
            dest.remaintime = src.remaintime;

        }

        public static void Merge(MsgResponseStallRemainTime dest,MsgResponseStallRemainTime src)
        {
            if (src.remaintime != 0)
            {
                dest.remaintime = src.remaintime;
            }

        }
    }

    /// <summary>
    /// Same shape as the stall-list helper but built on StallSelfItemSyncObj entries; only
    /// updatetype follows the non-zero rule.
    /// </summary>
    public class MsgResponseStallSelfListHelper
    {
        public static void Copy(MsgResponseStallSelfList dest,MsgResponseStallSelfList src)
        {
            dest.stalllist.Clear();
            foreach(var item in src.stalllist)
            {
                var copy = new StallSelfItemSyncObj();
                StallSelfItemSyncObjHelper.Copy(copy, item);
                dest.stalllist.Add(copy);
            }
            dest.updatetype = src.updatetype;

        }

        public static void Merge(MsgResponseStallSelfList dest,MsgResponseStallSelfList src)
        {
            dest.stalllist.Clear();
            foreach(var item in src.stalllist)
            {
                var copy = new StallSelfItemSyncObj();
                StallSelfItemSyncObjHelper.Copy(copy, item);
                dest.stalllist.Add(copy);
            }
            if (src.updatetype != 0)
            {
                dest.updatetype = src.updatetype;
            }

        }
    }

    /// <summary>
    /// Copy takes both codes; Merge takes each code only when it is non-zero, so dest.result 3
    /// merged with src.result 0 and reason 5 gives result 3 and reason 5.
    /// </summary>
    public class MsgResponseStallOnSalesHelper
    {
        public static void Copy(MsgResponseStallOnSales dest,MsgResponseStallOnSales src)
        {
            dest.result = src.result;
            dest.reason = src.reason;

        }

        public static void Merge(MsgResponseStallOnSales dest,MsgResponseStallOnSales src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.reason != 0)
            {
                dest.reason = src.reason;
            }

        }
    }

    /// <summary>
    /// Four-field version of the same pattern; key is tested against "" and the three ints against
    /// 0.
    /// </summary>
    public class MsgResponseBuyStallItemHelper
    {
        public static void Copy(MsgResponseBuyStallItem dest,MsgResponseBuyStallItem src)
        {
            dest.result = src.result;
            dest.reason = src.reason;
            dest.key = src.key;
            dest.subtype = src.subtype;

        }

        public static void Merge(MsgResponseBuyStallItem dest,MsgResponseBuyStallItem src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.reason != 0)
            {
                dest.reason = src.reason;
            }

            if (src.key != "")
            {
                dest.key = src.key;
            }

            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

        }
    }

    /// <summary>
    /// Field helper for a single price entry, used by MsgResponseGetStallItemPriceHelper to build
    /// new entries.
    /// </summary>
    public class StallItemPriceHelper
    {
        public static void Copy(StallItemPrice dest,StallItemPrice src)
        {
            dest.itemid = src.itemid;
            dest.itemprice = src.itemprice;

        }

        public static void Merge(StallItemPrice dest,StallItemPrice src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }

            if (src.itemprice != 0)
            {
                dest.itemprice = src.itemprice;
            }

        }
    }

    /// <summary>
    /// Builds a new StallItemPrice for each src entry, so dest and src never share entry objects;
    /// Merge replaces the list in the same way.
    /// </summary>
    public class MsgResponseGetStallItemPriceHelper
    {
        public static void Copy(MsgResponseGetStallItemPrice dest,MsgResponseGetStallItemPrice src)
        {
            dest.itemlist.Clear();
            foreach(var item in src.itemlist)
            {
                var copy = new StallItemPrice();
                StallItemPriceHelper.Copy(copy, item);
                dest.itemlist.Add(copy);
            }

        }

        public static void Merge(MsgResponseGetStallItemPrice dest,MsgResponseGetStallItemPrice src)
        {
            dest.itemlist.Clear();
            foreach(var item in src.itemlist)
            {
                var copy = new StallItemPrice();
                StallItemPriceHelper.Copy(copy, item);
                dest.itemlist.Add(copy);
            }

        }
    }

    /// <summary>
    /// Copy takes result and subtype as they are; Merge skips whichever of them is 0.
    /// </summary>
    public class MsgResponseStallRefreshHelper
    {
        public static void Copy(MsgResponseStallRefresh dest,MsgResponseStallRefresh src)
        {
            dest.result = src.result;
            dest.subtype = src.subtype;

        }

        public static void Merge(MsgResponseStallRefresh dest,MsgResponseStallRefresh src)
        {
            if (src.result != 0)
            {
                dest.result = src.result;
            }

            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }

        }
    }

    /// <summary>
    /// Merge leaves dest.grid unchanged when src.grid is 0.
    /// </summary>
    public class MsgResponseStallBeBuyHelper
    {
        public static void Copy(MsgResponseStallBeBuy dest,MsgResponseStallBeBuy src)
        {
            dest.grid = src.grid;

        }

        public static void Merge(MsgResponseStallBeBuy dest,MsgResponseStallBeBuy src)
        {
            if (src.grid != 0)
            {
                dest.grid = src.grid;
            }

        }
    }

    /// <summary>
    /// Holds a single registration routine that pairs message types with numeric ids.
    /// </summary>
    public class StallNewMsg_register {
        /// <summary>
        /// Each call passes one type and its id to MsgFactory.RegCreator. An id must match the
        /// MsgId set in that type's constructor, otherwise the factory pairs the id with the wrong
        /// type.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestNewStallList>(3498310244);
            MsgFactory.RegCreator<MsgRequestNewStallTypeList>(1829020388);
            MsgFactory.RegCreator<NewStallOnSaleItemData>(2407723180);
            MsgFactory.RegCreator<MsgRequestNewStallOnSales>(819809855);
            MsgFactory.RegCreator<MsgRequestNewStallSelfList>(4094420343);
            MsgFactory.RegCreator<MsgRequestNewStallOffSales>(4039268962);
            MsgFactory.RegCreator<MsgRequestNewStallWithdraw>(1935430983);
            MsgFactory.RegCreator<MsgRequestNewBuyStallItem>(1892044810);
            MsgFactory.RegCreator<MsgRequestGetNewStallItemPrice>(3168794614);
            MsgFactory.RegCreator<MsgRequestGetNewStallItemEquip>(2221151903);
            MsgFactory.RegCreator<MsgRequestGetNewStallItemPet>(291395381);
            MsgFactory.RegCreator<MsgRequestGetFollowStallItemList>(1664692330);
            MsgFactory.RegCreator<MsgRequestFollowStallItem>(2636577653);
            MsgFactory.RegCreator<MsgRequestCancelFollowStallItem>(3887596854);
            MsgFactory.RegCreator<MsgResponseNewStallList>(569647679);
            MsgFactory.RegCreator<MsgResponseNewStallSelfList>(3243844839);
            MsgFactory.RegCreator<MsgResponseNewStallOnSales>(3618907159);
            MsgFactory.RegCreator<MsgResponseNewBuyStallItem>(2544843298);
            MsgFactory.RegCreator<StallNewItemPrice>(3077961157);
            MsgFactory.RegCreator<MsgResponseGetNewStallItemPrice>(1338773968);
            MsgFactory.RegCreator<MsgResponseNewStallBeBuy>(2227716149);
            MsgFactory.RegCreator<StallTypeData>(3792361158);
            MsgFactory.RegCreator<MsgResponseNewStallTypeList>(1482056564);
            MsgFactory.RegCreator<MsgResponseNewStallFollowList>(756602015);
            MsgFactory.RegCreator<MsgResponseFollowStallItem>(2052034909);
            MsgFactory.RegCreator<MsgResponseCancelFollowStallItem>(893817645);
        }
    }
}
