/*
 * Defines the network messages for a stall-wanted feature, plus helpers that copy the nested data
 * between objects. Each message class stores its own numeric MsgId in its constructor, and
 * Register passes the same numbers to MsgFactory so an id can be mapped back to a type. Write
 * emits only non-default fields, in ascending field-number order. Read walks the field headers
 * until the reader returns 0, fills the fields it knows, and hands any other field number to a Lua
 * table held in extend. List fields travel as one length-delimited sub-item per element, all under
 * the same field number.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using System.ComponentModel;
namespace game_common.net_msg {
    /// <summary>
    /// Copies the stall list of one PlayerStallWantedData into another. The destination's existing
    /// list object is reused: it is cleared and refilled, not reassigned.
    /// </summary>
    public class PlayerStallWantedDataHelper
    {
        /// <summary>
        /// Gets its result by clearing dest.stalllist and then appending a fresh StallWantedItem
        /// per source element, each filled by StallWantedItemHelper.Copy. For example, a dest
        /// holding 5 items and a src holding 2 ends with 2 new objects. None of them are shared
        /// with src, so later edits to one side's items do not show on the other.
        /// </summary>
        public static void Copy(PlayerStallWantedData dest, PlayerStallWantedData src)
        {
            // The clear runs before the loop reads src. If the same object is passed as both dest
            // and src, its list is therefore emptied and stays empty.
            dest.stalllist.Clear();
            List<StallWantedItem> __stalllist_list = src.stalllist;
	        foreach(StallWantedItem __stalllist_iter in __stalllist_list)
	        {
                StallWantedItem __stalllist_copy_iter = new StallWantedItem();
	            StallWantedItemHelper.Copy(__stalllist_copy_iter, __stalllist_iter);
		        dest.stalllist.Add(__stalllist_copy_iter);
	        };
        }
        /// <summary>
        /// Behaves exactly like Copy. The list is replaced rather than appended to, so items
        /// already in dest are dropped, and a src with an empty list leaves dest empty.
        /// </summary>
        public static void Merge(PlayerStallWantedData dest, PlayerStallWantedData src)
        {
            dest.stalllist.Clear();
            List<StallWantedItem> __stalllist_list = src.stalllist;
	        foreach(StallWantedItem __stalllist_iter in __stalllist_list)
	        {
                StallWantedItem __stalllist_copy_iter = new StallWantedItem();
	            StallWantedItemHelper.Copy(__stalllist_copy_iter, __stalllist_iter);
		        dest.stalllist.Add(__stalllist_copy_iter);
	        };
        }
    }
    /// <summary>
    /// Copies the int player list. The elements are value types, so adding them directly already
    /// gives dest independent contents.
    /// </summary>
    public class StallWantedAllPlayerListHelper
    {
        /// <summary>
        /// Empties dest.playerlist and then appends every id from src in order, so duplicates in
        /// src are kept as duplicates. Passing the same object twice leaves the list empty, because
        /// the clear happens first.
        /// </summary>
        public static void Copy(StallWantedAllPlayerList dest, StallWantedAllPlayerList src)
        {
            dest.playerlist.Clear();
            List<System.Int32> __playerlist_list = src.playerlist;
	        foreach(int __playerlist_iter in __playerlist_list)
	        {
		        dest.playerlist.Add(__playerlist_iter);
	        };
        }
        /// <summary>
        /// Identical to Copy: dest's list ends up equal to src's list, with no union of the two.
        /// </summary>
        public static void Merge(StallWantedAllPlayerList dest, StallWantedAllPlayerList src)
        {
            dest.playerlist.Clear();
            List<System.Int32> __playerlist_list = src.playerlist;
	        foreach(int __playerlist_iter in __playerlist_list)
	        {
		        dest.playerlist.Add(__playerlist_iter);
	        };
        }
    }
    /// <summary>
    /// Copies the single autoid field. Copy and Merge differ only in how they treat zero.
    /// </summary>
    public class StallWantedGMAutoIdHelper
    {
        /// <summary>
        /// Always overwrites, so a src autoid of 0 resets dest to 0.
        /// </summary>
        public static void Copy(StallWantedGMAutoId dest, StallWantedGMAutoId src)
        {
            dest.autoid = src.autoid;
        }
        /// <summary>
        /// Treats 0 as "not set". A src autoid of 0 leaves dest unchanged, while 7 or -3 overwrites
        /// it. This matches Write, which also skips 0.
        /// </summary>
        public static void Merge(StallWantedGMAutoId dest, StallWantedGMAutoId src)
        {
            if(src.autoid != (int)0) dest.autoid = src.autoid;
        }
    }
    /// <summary>
    /// Holds the registration of these message types with MsgFactory.
    /// </summary>
    public class StallWantedMsg_register
    {
        /// <summary>
        /// Each call pairs a type with the same number its constructor assigns to MsgId, so the two
        /// must be changed together. A type that is not registered here cannot be produced from its
        /// id by MsgFactory.
        /// </summary>
        public static void Register()
        {
            // The numeric arguments are uint literals, matching the uint values stored in MsgId.
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestStallWantedList>(3324799310u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseStallWantedList>(558170982u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestAddStallWantedItem>(3317598996u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseAddStallWantedItem>(1486669434u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestStallWantedSelfList>(429570547u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseStallWantedSelfList>(3004028897u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestCancelStallWanted>(1399473966u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseCancelStallWanted>(2739963563u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestSellStallWantedItem>(3827133812u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseSellStallWantedItem>(1317667686u);
            MsgFactory.RegCreator<game_common.net_msg.MsgRequestStallWantedTypeList>(2157313632u);
            MsgFactory.RegCreator<game_common.net_msg.StallWantedTypeData>(2618534975u);
            MsgFactory.RegCreator<game_common.net_msg.MsgResponseStallWantedTypeList>(704811122u);
        }
    }
    /// <summary>
    /// Request carrying filter values and a page number. All five fields are optional ints that
    /// default to 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestStallWantedList")]
    [global::System.Serializable]
    public class MsgRequestStallWantedList : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects fields whose numbers have no case in Read. It stays null until such a field
        /// arrives, and Read resets it to null at the start of every call.
        /// </summary>
        public LuaTable extend = null;
        
        /// <summary>
        /// Field 1, sent as a plain varint. With TwosComplement, a negative value costs ten bytes
        /// on the wire rather than being zigzag-encoded.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subtype = default(int);
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int page = default(int);
        
        /// <summary>
        /// Field numbers skip from 2 to 4. Read has no case for 3, so a field 3 in the stream goes
        /// to the extend path.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality = default(int);
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank = default(int);
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star = default(int);

        /// <summary>
        /// The id set here is what identifies the message to MsgFactory and to LuaProtoUtility,
        /// which receives MsgId when it builds and fills extend.
        /// </summary>
        public MsgRequestStallWantedList()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 3324799310u;
        }

        /// <summary>
        /// Read resets only extend. Scalar fields absent from the stream keep the values this
        /// instance already had, so a reused instance can carry earlier values forward.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            // ReadFieldHeader returns 0 when the message ends, which ends the loop. Every case
            // must consume its field's value before the next header is read, or the stream
            // position would be wrong.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: subtype = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 2: page = reader.ReadInt32(); break;
                    case 4: quality = reader.ReadInt32(); break;
                    case 5: rank = reader.ReadInt32(); break;
                    case 6: star = reader.ReadInt32(); break;
                    default:
                        // Fetches the Lua environment from the singleton for every unknown field.
                        // This path therefore needs LuaManager to be set up by the time such a
                        // message is parsed.
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created only for the first unknown field of a Read, so
                        // several unknown fields all end up in one table.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        // Hands the field number and the reader to the Lua side, which takes over
                        // reading this field's value into extend.
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in ascending number order. A field whose value is 0 produces no bytes,
        /// which the receiver reads back as the default 0 anyway.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            // Example: with subtype 0 and page 2, nothing is written for field 1. Field 2 is then
            // written as header byte 0x10 (field 2 shifted left three, wire type 0) followed by
            // the varint 2.
            if (subtype != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (page != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(page, writer);
            }
                    
            if (quality != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
                    
            if (rank != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
                    
            if (star != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            }
        }
    }

    /// <summary>
    /// Response carrying one page of wanted items together with the filter values echoed back and
    /// the total page count.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseStallWantedList")]
    [global::System.Serializable]
    public class MsgResponseStallWantedList : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        /// <summary>
        /// The list is created at construction and never set to null by this class, so Read can
        /// call Clear on it without a null check.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"wantedlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.StallWantedItem> wantedlist = new List<game_common.net_msg.StallWantedItem>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subtype = default(int);
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int page = default(int);
        
        /// <summary>
        /// all_page is field 4 here. The field numbers in this response differ from those in the
        /// request (page is 2 there, 3 here), so the two classes cannot share a numbering.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int all_page = default(int);
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int quality = default(int);
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int rank = default(int);
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int star = default(int);

        public MsgResponseStallWantedList()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 558170982u;
        }

        /// <summary>
        /// Only the list branch clears existing data. The scalar fields keep prior values when
        /// absent, just as in the request.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int fieldNumber = reader.FieldNumber; // [From CSharpGen] Info: 暂时先用一个变量储存下field number
                        wantedlist.Clear(); // [From CSharpGen] 动态数组的需要先Clear再Add，保证可以多次调用还原成0长度的状态
                        // The do-while always reads at least one element, because reaching this
                        // case means a field-1 header has already been consumed.
                        do
                        {
                            // StartSubItem reads the element's length prefix and confines the
                            // element's Read to those bytes. EndSubItem then returns the reader to
                            // the outer message.
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new item is made for every element, so the list never holds the
                            // same object twice.
                            game_common.net_msg.StallWantedItem subWantedlist = new game_common.net_msg.StallWantedItem();
                            subWantedlist.Read(reader);
                            wantedlist.Add(subWantedlist);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber)); // [From CSharpGen] 动态数组的需要用循环读，ProtoBuf 序列化时对动态数组元素通过反复写field发送出去
                        break;
                    }
                    case 2: subtype = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 3: page = reader.ReadInt32(); break;
                    case 4: all_page = reader.ReadInt32(); break;
                    case 5: quality = reader.ReadInt32(); break;
                    case 6: rank = reader.ReadInt32(); break;
                    case 7: star = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Elements are written first under field 1, followed by the scalar fields 2 to 7 in order.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            // An empty list writes nothing at all. A receiver reusing an instance then never
            // enters case 1 and keeps whatever list it held before.
            if (wantedlist != null)
            {
                foreach (var item in wantedlist)
                {
                    // Each element gets its own header with the length-delimited wire type. Three
                    // items, for example, produce three separate field-1 records, and the reader's
                    // do-while collects them back into one list.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem around the item's own Write produce the length
                    // prefix that the reader's StartSubItem relies on.
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
                    
            if (subtype != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (page != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(page, writer);
            }
                    
            if (all_page != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(all_page, writer);
            }
                    
            if (quality != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
            }
                    
            if (rank != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
                    
            if (star != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(star, writer);
            }
        }
    }

    /// <summary>
    /// Request to post a wanted entry. The item id, count and price are sent as optional ints.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestAddStallWantedItem")]
    [global::System.Serializable]
    public class MsgRequestAddStallWantedItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int itemid = default(int);
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num = default(int);
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int price = default(int);

        public MsgRequestAddStallWantedItem()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 3317598996u;
        }

        /// <summary>
        /// A field number other than 1 to 3 goes to extend. Values already in itemid, num or price
        /// remain when their field is missing.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: itemid = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 2: num = reader.ReadInt32(); break;
                    case 3: price = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// A num or price of 0 is not sent and reads back as 0, so zero cannot be told apart from
        /// "not given" on the wire.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (itemid != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (num != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
                    
            if (price != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
        }
    }

    /// <summary>
    /// Response to adding a wanted entry. It holds the stored item as a nested message, plus two
    /// int status fields.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseAddStallWantedItem")]
    [global::System.Serializable]
    public class MsgResponseAddStallWantedItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        /// <summary>
        /// The nested item defaults to null. It stays null after Read when field 1 is absent, so
        /// code using this response must check it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"wanted_item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public game_common.net_msg.StallWantedItem wanted_item = null;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"error_reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int error_reason = default(int);

        public MsgResponseAddStallWantedItem()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 1486669434u;
        }

        /// <summary>
        /// Reads until the end marker. The nested item is read through a sub-item scope, and
        /// unknown fields go to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing item object is reused rather than replaced. A second field
                        // 1, or a second Read on the same response, reads into the same
                        // StallWantedItem.
                        if (wanted_item == null)
                            wanted_item = new game_common.net_msg.StallWantedItem();
                        // The nested Read runs inside the sub-item scope, so it stops at the
                        // item's own length instead of consuming the rest of the response.
                        wanted_item.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2: result = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 3: error_reason = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// The nested item is written first, then result and error_reason, with zeros skipped.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            // A null wanted_item writes no field 1, which the reader reproduces as null on a fresh
            // instance.
            if (wanted_item != null)
            {
                // Wire type String here means length-delimited, the form needed for a nested
                // message.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(wanted_item, writer);
                wanted_item.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
                    
            if (result != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (error_reason != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(error_reason, writer);
            }
        }
    }
    /// <summary>
    /// Request with no payload fields. Only its id distinguishes it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestStallWantedSelfList")]
    [global::System.Serializable]
    public class MsgRequestStallWantedSelfList : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Declared like in the other messages, but this class's Read never assigns it, so it stays
        /// null.
        /// </summary>
        public LuaTable extend = null;

        public MsgRequestStallWantedSelfList()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 429570547u;
        }

        /// <summary>
        /// The body is empty: no field is read from the reader, and extend is left as it is.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        /// <summary>
        /// Writes no bytes, so the message body on the wire is empty.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }

    /// <summary>
    /// Response listing the caller's own wanted entries. Its only field is the repeated item list
    /// under field 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseStallWantedSelfList")]
    [global::System.Serializable]
    public class MsgResponseStallWantedSelfList : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, Name=@"wantedlist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.StallWantedItem> wantedlist = new List<game_common.net_msg.StallWantedItem>();

        public MsgResponseStallWantedSelfList()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 3004028897u;
        }

        /// <summary>
        /// Reads the same repeated layout as the page response, but every field number other than 1
        /// goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int fieldNumber = reader.FieldNumber; // [From CSharpGen] Info: 暂时先用一个变量储存下field number
                        wantedlist.Clear(); // [From CSharpGen] 动态数组的需要先Clear再Add，保证可以多次调用还原成0长度的状态
                        // At least one element is read per entry into this case, since its field-1
                        // header has already been consumed.
                        do
                        {
                            SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.StallWantedItem subWantedlist = new game_common.net_msg.StallWantedItem();
                            subWantedlist.Read(reader);
                            wantedlist.Add(subWantedlist);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldNumber)); // [From CSharpGen] 动态数组的需要用循环读，ProtoBuf 序列化时对动态数组元素通过反复写field发送出去
                        break;
                    }
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Every element goes out as its own field-1 length-delimited record, and an empty or null
        /// list writes nothing.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (wantedlist != null)
            {
                foreach (var item in wantedlist)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// Request identifying a wanted entry by a string key. The key is the only field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestCancelStallWanted")]
    [global::System.Serializable]
    public class MsgRequestCancelStallWanted : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        /// <summary>
        /// Defaults to the empty string, which both the Write check and the reader's default treat
        /// as "no key".
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string key = "";

        public MsgRequestCancelStallWanted()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 1399473966u;
        }

        /// <summary>
        /// ReadString replaces key with the field's text. Without field 1, key keeps its prior
        /// value (the empty string on a new instance).
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadString(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            // The comparison is by string value, so an empty key sends no field 1 at all. The
            // receiver then sees its default empty string.
            if (key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // The string field header uses the length-delimited wire type, and WriteString
                // supplies the length and the bytes.
                ProtoBuf.ProtoWriter.WriteString(key, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
        }
    }
    /// <summary>
    /// Response echoing the key of the cancelled entry together with an int result.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseCancelStallWanted")]
    [global::System.Serializable]
    public class MsgResponseCancelStallWanted : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string key = "";
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);

        public MsgResponseCancelStallWanted()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 2739963563u;
        }

        /// <summary>
        /// Field 1 is read as a string and field 2 as an int. Anything else is collected in extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadString(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 2: result = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Key first, then result. A result of 0 is not written and reads back as 0.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (result != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }

    /// <summary>
    /// Request naming an entry to sell by key. Its layout matches the cancel request, with field 1
    /// as a string.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestSellStallWantedItem")]
    [global::System.Serializable]
    public class MsgRequestSellStallWantedItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string key = "";

        public MsgRequestSellStallWantedItem()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 3827133812u;
        }

        /// <summary>
        /// Same read pattern as the other keyed messages: the string goes to key and any unknown
        /// field goes to extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadString(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// An empty key produces an empty message body.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
        }
    }
    /// <summary>
    /// Response to a sell request, carrying the key and an int result. Its field numbers match the
    /// cancel response.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgResponseSellStallWantedItem")]
    [global::System.Serializable]
    public class MsgResponseSellStallWantedItem : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string key = "";
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int result = default(int);

        public MsgResponseSellStallWantedItem()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 1317667686u;
        }

        /// <summary>
        /// Unknown field numbers create extend once per Read, and every such field goes into that
        /// one table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: key = reader.ReadString(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 2: result = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes key then result, each only when it differs from its default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (key != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(key, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (result != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }

    /// <summary>
    /// Request for entries of one type. The type is the single optional int field.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"MsgRequestStallWantedTypeList")]
    [global::System.Serializable]
    public class MsgRequestStallWantedTypeList : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int type = default(int);

        public MsgRequestStallWantedTypeList()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 2157313632u;
        }

        /// <summary>
        /// Any field other than 1 is passed to the Lua side. The type keeps its prior value when
        /// absent.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: type = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// A type of 0 writes nothing, so a zero type and a missing type look the same to the
        /// receiver.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (type != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(type, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
        }
    }

    /// <summary>
    /// A subtype with a count. It derives from Msg and sets its own MsgId like the top-level
    /// messages, and Register also lists it with MsgFactory.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"StallWantedTypeData")]
    [global::System.Serializable]
    public class StallWantedTypeData : ProtoBuf.Net.Msg
    {
        public LuaTable extend = null;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int subtype = default(int);
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int num = default(int);

        public StallWantedTypeData()
        {
            // [From CSharpGen] 这里设置协议ID
            MsgId = 2618534975u;
        }

        /// <summary>
        /// Reads subtype and num. Other field numbers create and fill extend for this object's
        /// MsgId.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // 因为extend每次都是new的，在这里已经让C#垃圾回收了，要想再利用上一次的lua table对象，那只能将其放在对象池中实现复用，类似C#对象池实现思路。
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1: subtype = reader.ReadInt32(); break; // [From CSharpGen] 直接读值，不考虑动态数组
                    case 2: num = reader.ReadInt32(); break;
                    default:
                        var LuaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
        }

        /// <summary>
        /// Writes subtype then num, skipping zeros. An entry with both values 0 therefore encodes
        /// to no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
                    
            if (subtype != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer); // [From CSharpGen] 直接写值，不考虑动态数组
            }
                    
            if (num != (int)0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
        }
    }

}
