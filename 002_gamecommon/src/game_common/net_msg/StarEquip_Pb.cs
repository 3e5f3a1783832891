/*
 * Holds the MsgResponseStallWantedTypeList message, which encodes an int type as field 1 and a
 * repeated StallWantedTypeData list as field 2. It also holds static Copy and Merge helpers for
 * that message and for several related stall-wanted message types. Copy methods assign src's
 * values to dest unconditionally, zeros included. Merge methods assign a scalar only when src's
 * value is non-zero, or a key only when it is non-empty, so Merge never resets a dest scalar to
 * its default. Lists are handled alike in both: dest's list is cleared and refilled with new items
 * copied one by one from src, so dest never holds src's item objects.
 */
namespace game_common.net_msg
{
    using ProtoBuf;
    using ProtoBuf.Net;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Derives from ProtoBuf.Net.Msg rather than SyncObject, so it has Read and Write but no
    /// SyncReadFromStream or field-update flags.
    /// </summary>
    [ProtoBuf.ProtoContract(Name="MsgResponseStallWantedTypeList"), Serializable]
    public class MsgResponseStallWantedTypeList : ProtoBuf.Net.Msg
    {
        [ProtoBuf.ProtoMember(1, IsRequired=false, Name="type", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
        public int type;
        /// <summary>
        /// Starts as an empty list; Read clears it rather than replacing it, so other references to
        /// the same list see the new items.
        /// </summary>
        [ProtoBuf.ProtoMember(2, Name="type_list", DataFormat=DataFormat.Default)]
        public List<StallWantedTypeData> type_list = new List<StallWantedTypeData>();
        /// <summary>
        /// Unknown field numbers are kept here as a Lua table; it is null until one is read.
        /// </summary>
        public XLua.LuaTable extend;

        public MsgResponseStallWantedTypeList()
        {
            base.MsgId = 704811122u;
        }

        public override void Read(ProtoReader reader)
        {
            int num;
            SubItemToken token;
            // Cleared so unknown fields and list items from an earlier message on a reused object are dropped.
            this.extend = null;
            this.type_list.Clear();
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.type = reader.ReadInt32();
                        break;

                    case 2:
                    {
                        // The outer loop has already consumed the first item's header, so the
                        // do-while reads that item first and continues only while
                        // TryReadFieldHeader finds another header with this same number.
                        int num2 = reader.FieldNumber;
                        this.type_list.Clear();
                        do
                        {
                            // Each element is its own length-delimited sub-item, read into a fresh
                            // StallWantedTypeData.
                            token = ProtoReader.StartSubItem(reader);
                            StallWantedTypeData item = new StallWantedTypeData();
                            item.Read(reader);
                            this.type_list.Add(item);
                            ProtoReader.EndSubItem(token, reader);
                        }
                        while (reader.TryReadFieldHeader(num2));
                        break;
                    }

                    // Any number other than 1 or 2 is passed to LuaProtoUtility.ReadFieldItem and
                    // stored in extend.
                    default:
                    {
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
                        break;
                    }
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {
            if (this.type != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(this.type, writer);
            }
            // An empty list writes nothing; each element gets its own field-2 header and length
            // prefix, so the list is not packed.
            if (this.type_list != null)
            {
                List<StallWantedTypeData>.Enumerator enumerator = this.type_list.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    StallWantedTypeData current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once
                    // current.Write has emitted the item's fields.
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    current.Write(writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    public class MsgRequestStallWantedListHelper
    {
        public static void Copy(MsgRequestStallWantedList dest, MsgRequestStallWantedList src)
        {
            dest.subtype = src.subtype;
            dest.page = src.page;
            dest.quality = src.quality;
            dest.rank = src.rank;
            dest.star = src.star;
        }

        /// <summary>
        /// Example: with dest.page 3 and src.page 0, Merge leaves dest.page at 3, while Copy sets
        /// it to 0.
        /// </summary>
        public static void Merge(MsgRequestStallWantedList dest, MsgRequestStallWantedList src)
        {
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
            if (src.page != 0)
            {
                dest.page = src.page;
            }
            if (src.quality != 0)
            {
                dest.quality = src.quality;
            }
            if (src.rank != 0)
            {
                dest.rank = src.rank;
            }
            if (src.star != 0)
            {
                dest.star = src.star;
            }
        }
    }

    public class MsgResponseStallWantedListHelper
    {
        public static void Copy(MsgResponseStallWantedList dest, MsgResponseStallWantedList src)
        {
            // Clearing first makes dest's list exactly as long as src's; each element is copied
            // into a new StallWantedItem through StallWantedItemHelper.Copy.
            dest.wantedlist.Clear();
            List<StallWantedItem>.Enumerator enumerator = src.wantedlist.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedItem current = enumerator.Current;
                StallWantedItem item = new StallWantedItem();
                StallWantedItemHelper.Copy(item, current);
                dest.wantedlist.Add(item);
            }
            dest.subtype = src.subtype;
            dest.page = src.page;
            dest.all_page = src.all_page;
            dest.quality = src.quality;
            dest.rank = src.rank;
            dest.star = src.star;
        }

        /// <summary>
        /// Merge differs from Copy only in the scalar fields; the list is still replaced, not
        /// appended. Example: dest with three items and src with one ends with one item, and a src
        /// with none leaves dest's list empty.
        /// </summary>
        public static void Merge(MsgResponseStallWantedList dest, MsgResponseStallWantedList src)
        {
            dest.wantedlist.Clear();
            List<StallWantedItem>.Enumerator enumerator = src.wantedlist.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedItem current = enumerator.Current;
                StallWantedItem item = new StallWantedItem();
                StallWantedItemHelper.Copy(item, current);
                dest.wantedlist.Add(item);
            }
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
            if (src.page != 0)
            {
                dest.page = src.page;
            }
            if (src.all_page != 0)
            {
                dest.all_page = src.all_page;
            }
            if (src.quality != 0)
            {
                dest.quality = src.quality;
            }
            if (src.rank != 0)
            {
                dest.rank = src.rank;
            }
            if (src.star != 0)
            {
                dest.star = src.star;
            }
        }
    }

    public class MsgRequestAddStallWantedItemHelper
    {
        public static void Copy(MsgRequestAddStallWantedItem dest, MsgRequestAddStallWantedItem src)
        {
            dest.itemid = src.itemid;
            dest.num = src.num;
            dest.price = src.price;
        }

        public static void Merge(MsgRequestAddStallWantedItem dest, MsgRequestAddStallWantedItem src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
            if (src.price != 0)
            {
                dest.price = src.price;
            }
        }
    }

    public class MsgResponseAddStallWantedItemHelper
    {
        public static void Copy(MsgResponseAddStallWantedItem dest, MsgResponseAddStallWantedItem src)
        {
            // A null wanted_item in src clears dest's. Otherwise dest keeps its own instance,
            // creating one if needed, and src's values are copied into it, so the two messages do
            // not share the object.
            if (src.wanted_item == null)
            {
                dest.wanted_item = null;
            }
            else
            {
                if (dest.wanted_item == null)
                {
                    dest.wanted_item = new StallWantedItem();
                }
                StallWantedItemHelper.Copy(dest.wanted_item, src.wanted_item);
            }
            dest.result = src.result;
            dest.error_reason = src.error_reason;
        }

        public static void Merge(MsgResponseAddStallWantedItem dest, MsgResponseAddStallWantedItem src)
        {
            // A null wanted_item in src leaves dest's untouched; otherwise the nested item is
            // merged field by field through StallWantedItemHelper.Merge rather than copied.
            if (src.wanted_item != null)
            {
                if (dest.wanted_item == null)
                {
                    dest.wanted_item = new StallWantedItem();
                }
                StallWantedItemHelper.Merge(dest.wanted_item, src.wanted_item);
            }
            if (src.result != 0)
            {
                dest.result = src.result;
            }
            if (src.error_reason != 0)
            {
                dest.error_reason = src.error_reason;
            }
        }
    }

    public class MsgRequestStallWantedSelfListHelper
    {
        public static void Copy(MsgRequestStallWantedSelfList dest, MsgRequestStallWantedSelfList src)
        {
        }

        public static void Merge(MsgRequestStallWantedSelfList dest, MsgRequestStallWantedSelfList src)
        {
        }
    }

    public class MsgResponseStallWantedSelfListHelper
    {
        public static void Copy(MsgResponseStallWantedSelfList dest, MsgResponseStallWantedSelfList src)
        {
            dest.wantedlist.Clear();
            List<StallWantedItem>.Enumerator enumerator = src.wantedlist.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedItem current = enumerator.Current;
                StallWantedItem item = new StallWantedItem();
                StallWantedItemHelper.Copy(item, current);
                dest.wantedlist.Add(item);
            }
        }

        public static void Merge(MsgResponseStallWantedSelfList dest, MsgResponseStallWantedSelfList src)
        {
            dest.wantedlist.Clear();
            List<StallWantedItem>.Enumerator enumerator = src.wantedlist.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedItem current = enumerator.Current;
                StallWantedItem item = new StallWantedItem();
                StallWantedItemHelper.Copy(item, current);
                dest.wantedlist.Add(item);
            }
        }
    }

    public class MsgRequestCancelStallWantedHelper
    {
        public static void Copy(MsgRequestCancelStallWanted dest, MsgRequestCancelStallWanted src)
        {
            dest.key = src.key;
        }

        public static void Merge(MsgRequestCancelStallWanted dest, MsgRequestCancelStallWanted src)
        {
            // Merge only takes a non-empty key from src; the cancel and sell helpers below apply
            // the same rule to key.
            if (src.key != "")
            {
                dest.key = src.key;
            }
        }
    }

    public class MsgResponseCancelStallWantedHelper
    {
        public static void Copy(MsgResponseCancelStallWanted dest, MsgResponseCancelStallWanted src)
        {
            dest.key = src.key;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseCancelStallWanted dest, MsgResponseCancelStallWanted src)
        {
            if (src.key != "")
            {
                dest.key = src.key;
            }
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestSellStallWantedItemHelper
    {
        public static void Copy(MsgRequestSellStallWantedItem dest, MsgRequestSellStallWantedItem src)
        {
            dest.key = src.key;
        }

        public static void Merge(MsgRequestSellStallWantedItem dest, MsgRequestSellStallWantedItem src)
        {
            if (src.key != "")
            {
                dest.key = src.key;
            }
        }
    }

    public class MsgResponseSellStallWantedItemHelper
    {
        public static void Copy(MsgResponseSellStallWantedItem dest, MsgResponseSellStallWantedItem src)
        {
            dest.key = src.key;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseSellStallWantedItem dest, MsgResponseSellStallWantedItem src)
        {
            if (src.key != "")
            {
                dest.key = src.key;
            }
            if (src.result != 0)
            {
                dest.result = src.result;
            }
        }
    }

    public class MsgRequestStallWantedTypeListHelper
    {
        public static void Copy(MsgRequestStallWantedTypeList dest, MsgRequestStallWantedTypeList src)
        {
            dest.type = src.type;
        }

        public static void Merge(MsgRequestStallWantedTypeList dest, MsgRequestStallWantedTypeList src)
        {
            if (src.type != 0)
            {
                dest.type = src.type;
            }
        }
    }

    public class StallWantedTypeDataHelper
    {
        /// <summary>
        /// Used for each element by the MsgResponseStallWantedTypeListHelper methods to build new
        /// list items.
        /// </summary>
        public static void Copy(StallWantedTypeData dest, StallWantedTypeData src)
        {
            dest.subtype = src.subtype;
            dest.num = src.num;
        }

        public static void Merge(StallWantedTypeData dest, StallWantedTypeData src)
        {
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
            if (src.num != 0)
            {
                dest.num = src.num;
            }
        }
    }

    public class MsgResponseStallWantedTypeListHelper
    {
        public static void Copy(MsgResponseStallWantedTypeList dest, MsgResponseStallWantedTypeList src)
        {
            dest.type = src.type;
            dest.type_list.Clear();
            List<StallWantedTypeData>.Enumerator enumerator = src.type_list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedTypeData current = enumerator.Current;
                StallWantedTypeData item = new StallWantedTypeData();
                StallWantedTypeDataHelper.Copy(item, current);
                dest.type_list.Add(item);
            }
        }

        public static void Merge(MsgResponseStallWantedTypeList dest, MsgResponseStallWantedTypeList src)
        {
            if (src.type != 0)
            {
                dest.type = src.type;
            }
            // As in the other list Merges, type_list is replaced rather than combined, even when
            // src's list is empty.
            dest.type_list.Clear();
            List<StallWantedTypeData>.Enumerator enumerator = src.type_list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                StallWantedTypeData current = enumerator.Current;
                StallWantedTypeData item = new StallWantedTypeData();
                StallWantedTypeDataHelper.Copy(item, current);
                dest.type_list.Add(item);
            }
        }
    }
}
