/*
 * Defines protobuf message types for a market feature and a visited-player record, plus static
 * helpers that copy or merge them field by field. Each message's constructor stamps it with a
 * numeric MsgId, and the two Register methods pass those same numbers to MsgFactory.RegCreator
 * alongside the types. Read fills the typed fields from a ProtoReader by walking fields by number.
 * Any field number Read has no case for goes into a Lua table named extend, which is created on
 * demand through LuaManager and LuaProtoUtility. Write emits only the non-default typed fields,
 * and MsgResponseMarkItem nests MarketItemSyncObj entries as length-delimited sub-messages in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg {
    /// <summary>
    /// One market entry, read and written as a nested item inside MsgResponseMarkItem.ItemList. Its
    /// four int fields use field numbers 1 to 4, all encoded as varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MarketItemSyncObj")]
    public class MarketItemSyncObj : ProtoBuf.Net.Msg
    {
        public MarketItemSyncObj()
        {
            // The id is set at construction, before any Read, so the value passed as this.MsgId to
            // LuaProtoUtility is always this type's own number.
            MsgId = 1149497603;
        }
    
        /// <summary>
        /// Holds fields whose numbers this class has no case for. It stays null unless Read meets
        /// such a field, and Write never emits its contents.
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// DefaultValue(0) matches the check in Write. A zero itemid is left off the wire and reads
        /// back as 0 on a new instance.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int itemid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int price = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"percent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int percent = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int state = default(int);

        /// <summary>
        /// Consumes field headers until ReadFieldHeader returns 0, which marks the end of the data
        /// or, when called from MsgResponseMarkItem, the end of the enclosing sub-item. Fields
        /// absent from the input keep whatever value the instance already held; only extend is
        /// reset.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first stops extras from an earlier Read of a reused instance from
            // mixing with this one's.
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        // Field 1 is read as a plain int32 varint, matching TwosComplement in the
                        // attribute. If field 1 appears twice, the later value simply overwrites
                        // the earlier one.
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        price = reader.ReadInt32();
                        break;
                    case 3:
                        percent = reader.ReadInt32();
                        break;
                    case 4:
                        state = reader.ReadInt32();
                        break;
                    default:
    	                // The Lua environment is fetched only on this path, so a message holding
    	                // just fields 1 to 4 never touches LuaManager.
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	// The table is created on the first unknown field and reused for later
                    	// ones, so several extras end up in one table tied to this message's id.
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    // The loop's next ReadFieldHeader relies on this call having consumed the
    				    // unknown field's value from the reader.
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        /// <summary>
        /// Writes each non-zero field as a header followed by a varint. For example, price 150
        /// becomes the header byte 0x10 (field 2 shifted left by 3, wire type 0), followed by 0x96
        /// 0x01. Under standard protobuf int32 encoding, a negative value is still written, as a
        /// ten-byte varint.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // Zero is treated as absent, so a reader cannot tell a sent zero from a missing field.
            if (itemid != default(int))
            {
                // The header must come before the value, because the reader takes the field number
                // and wire type from it before reading the varint.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            if (price != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
            if (percent != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(percent, writer);
            }
            if (state != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(state, writer);
            }
        }
    }
    
    
    /// <summary>
    /// Copy and Merge for MarketItem over its seven fields, itemid through subtype, using the same
    /// zero-means-unset rule as the other helpers.
    /// </summary>
    public class MarketItemHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MarketItem dest, MarketItem src)
        {
            // Copy overwrites all seven fields, zeros included, so dest ends up equal to src on
            // these fields whatever it held before.
            dest.itemid                    = src.itemid;
            dest.price                     = src.price;
            dest.initprice                 = src.initprice;
            dest.buycount                  = src.buycount;
            dest.sellcount                 = src.sellcount;
            dest.state                     = src.state;
            dest.subtype                   = src.subtype;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MarketItem dest, MarketItem src)
        {
            // Merge treats 0 as not set: only non-zero src fields replace dest's, so Merge can
            // never put a field back to 0. For example, dest.price 100 with src.price 0 stays 100,
            // while src.state 2 changes dest.state to 2.
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.price != 0)
            {
                dest.price = src.price;
            }
            if (src.initprice != 0)
            {
                dest.initprice = src.initprice;
            }
            if (src.buycount != 0)
            {
                dest.buycount = src.buycount;
            }
            if (src.sellcount != 0)
            {
                dest.sellcount = src.sellcount;
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
        }
    }
    
    
    /// <summary>
    /// Same copy and merge pattern for MarketItemSyncObj. Neither method touches extend, so
    /// Lua-held extras stay with the object they were read into.
    /// </summary>
    public class MarketItemSyncObjHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MarketItemSyncObj dest, MarketItemSyncObj src)
        {
            // MsgResponseMarkItemHelper uses this Copy to clone each list entry, so these four
            // ints are all that a cloned entry carries.
            dest.itemid                    = src.itemid;
            dest.price                     = src.price;
            dest.percent                   = src.percent;
            dest.state                     = src.state;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MarketItemSyncObj dest, MarketItemSyncObj src)
        {
            // Merging a src with percent 0 and state 3 into a dest with percent 40 keeps percent
            // at 40 and sets state to 3.
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.price != 0)
            {
                dest.price = src.price;
            }
            if (src.percent != 0)
            {
                dest.percent = src.percent;
            }
            if (src.state != 0)
            {
                dest.state = src.state;
            }
        }
    }
    
    
    /// <summary>
    /// Each number here equals the one the matching constructor below assigns to MsgId, so changing
    /// only one side makes them differ.
    /// </summary>
    public class MarketMsg_register {
        /// <summary>
        /// Eight RegCreator calls, one for each request or response type below. MarketItemSyncObj
        /// is not among them; in this file it is built directly by MsgResponseMarkItem.Read.
        /// </summary>
        public static void Register() {
            MsgFactory.RegCreator<MsgRequestMarketInfo>(4247176569);
            MsgFactory.RegCreator<MsgRequestListenMarktType>(2057529773);
            MsgFactory.RegCreator<MsgRequestMarketBuy>(1664965341);
            MsgFactory.RegCreator<MsgRequestMarketSell>(2905678931);
            MsgFactory.RegCreator<MsgRequestMarketOneItem>(431608133);
            MsgFactory.RegCreator<MsgResponseMarketBuy>(2840259597);
            MsgFactory.RegCreator<MsgResponseMarketSell>(724074801);
            MsgFactory.RegCreator<MsgResponseMarkItem>(3664057350);
        }
    }
    
    /// <summary>
    /// A request carrying only subtype, as field 1. Read and Write follow the same pattern as
    /// MarketItemSyncObj.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMarketInfo")]
    public class MsgRequestMarketInfo : ProtoBuf.Net.Msg
    {
        public MsgRequestMarketInfo()
        {
            MsgId = 4247176569;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int subtype = default(int);

        /// <summary>
        /// Any field number other than 1 goes to extend, with the Lua table built using this
        /// message's id, 4247176569.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        subtype = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // A subtype of 0 produces an empty message body, since no other field exists to write.
            if (subtype != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }
    
    /// <summary>
    /// Same shape as MsgRequestMarketInfo, a lone subtype in field 1, but with a separate id. The
    /// two are therefore told apart by MsgId, not by content.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestListenMarktType")]
    public class MsgRequestListenMarktType : ProtoBuf.Net.Msg
    {
        public MsgRequestListenMarktType()
        {
            MsgId = 2057529773;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int subtype = default(int);

        /// <summary>
        /// Matches MsgRequestMarketInfo.Read except for the id handed to LuaProtoUtility.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        subtype = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // A zero subtype is omitted, so reading that empty body back yields subtype 0 on a
            // fresh instance.
            if (subtype != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }
    
    /// <summary>
    /// Buy request with itemid, price and buy_count in fields 1, 2 and 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMarketBuy")]
    public class MsgRequestMarketBuy : ProtoBuf.Net.Msg
    {
        public MsgRequestMarketBuy()
        {
            MsgId = 1664965341;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int itemid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int price = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"buy_count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int buy_count = default(int);

        /// <summary>
        /// Fields may arrive in any order. Each case assigns by field number, so a body with field
        /// 3 before field 1 fills the same members.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        price = reader.ReadInt32();
                        break;
                    case 3:
                        buy_count = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            if (itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            if (price != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(price, writer);
            }
            // For example, buy_count 5 goes out as header 0x18 (field 3, wire type 0) followed by
            // the single byte 0x05.
            if (buy_count != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(buy_count, writer);
            }
        }
    }
    
    /// <summary>
    /// Sell request carrying itemid and index in fields 1 and 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMarketSell")]
    public class MsgRequestMarketSell : ProtoBuf.Net.Msg
    {
        public MsgRequestMarketSell()
        {
            MsgId = 2905678931;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int itemid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int index = default(int);

        /// <summary>
        /// Both fields are read as int32 varints; numbers other than 1 and 2 go to extend under id
        /// 2905678931.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    case 2:
                        index = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            if (itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
            // Only a non-zero index is written, so a sell with index 0 sends just itemid, and the
            // receiver sees index at its default.
            if (index != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(index, writer);
            }
        }
    }
    
    /// <summary>
    /// Request holding a single itemid in field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestMarketOneItem")]
    public class MsgRequestMarketOneItem : ProtoBuf.Net.Msg
    {
        public MsgRequestMarketOneItem()
        {
            MsgId = 431608133;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int itemid = default(int);

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        itemid = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // With itemid 0 nothing is written and the message body is empty.
            if (itemid != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(itemid, writer);
            }
        }
    }
    
    /// <summary>
    /// Response with result and reason ints in fields 1 and 2. The code assigns no meaning to their
    /// values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMarketBuy")]
    public class MsgResponseMarketBuy : ProtoBuf.Net.Msg
    {
        public MsgResponseMarketBuy()
        {
            MsgId = 2840259597;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int reason = default(int);

        /// <summary>
        /// A result of 0 from the peer arrives as a missing field 1. result then keeps its prior
        /// value on a reused instance, or 0 on a new one.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }
    
    /// <summary>
    /// Same layout as MsgResponseMarketBuy under a different MsgId, 724074801.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMarketSell")]
    public class MsgResponseMarketSell : ProtoBuf.Net.Msg
    {
        public MsgResponseMarketSell()
        {
            MsgId = 724074801;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int reason = default(int);

        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        result = reader.ReadInt32();
                        break;
                    case 2:
                        reason = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            // The two fields are checked separately, so a non-zero reason is written even when
            // result is 0.
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (reason != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(reason, writer);
            }
        }
    }
    
    /// <summary>
    /// Response carrying a repeated list of MarketItemSyncObj in field 1 and a subtype in field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseMarkItem")]
    public class MsgResponseMarkItem : ProtoBuf.Net.Msg
    {
        public MsgResponseMarkItem()
        {
            MsgId = 3664057350;
        }
    
        /// <summary>
        /// Receives only unknown fields at this message's top level. Unknown fields inside list
        /// entries land in each entry's own extend.
        /// </summary>
        public global::XLua.LuaTable extend;
  
        /// <summary>
        /// Starts as an empty list. Read clears it before filling it, and Write skips it when it is
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"ItemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.MarketItemSyncObj> ItemList = new List<game_common.net_msg.MarketItemSyncObj>();

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int subtype = default(int);

        /// <summary>
        /// Here ReadFieldHeader returns 0 only at the end of the whole message. Nested entries are
        /// bounded separately by StartSubItem and EndSubItem.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                         // The current field number is saved so TryReadFieldHeader can keep taking
                         // entries only while the next header is also field 1.
                         var cl_ItemList = reader.FieldNumber;
                         // Clearing here drops entries left over from an earlier Read of a reused
                         // instance.
                         ItemList.Clear();
                         do
                         {
                             // StartSubItem reads the length prefix and limits the reader to that
                             // one entry. This is why the inner Read loop stops at the entry's end
                             // rather than at the end of the message.
                             var cl_token_ItemList = ProtoBuf.ProtoReader.StartSubItem(reader);
                             var cl_item_ItemList = new game_common.net_msg.MarketItemSyncObj();
                             // Each entry is a fresh object, so its own Read starts with extend
                             // null and every field at its default.
                             cl_item_ItemList.Read(reader);
                             ItemList.Add(cl_item_ItemList);
                             // EndSubItem must follow the inner Read and use the token from the
                             // matching StartSubItem. It restores the outer limit before the next
                             // header is read.
                             ProtoBuf.ProtoReader.EndSubItem(cl_token_ItemList, reader);
                         }
                         while (reader.TryReadFieldHeader(cl_ItemList));
                        break;
                    case 2:
                        subtype = reader.ReadInt32();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   // This table belongs to the response itself and is created with the
    					   // response's id, 3664057350, not an entry's id.
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        /// <summary>
        /// Entries are written first, each as its own field 1 record, then subtype. An empty list
        /// writes no field 1 at all.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (ItemList != null)
            {
                foreach (var obj_ItemList in ItemList)
                {
                	// Wire type String is the length-delimited type. It is needed because each
                	// entry is a nested message whose byte length precedes its bytes.
                	ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem and EndSubItem bracket the entry's Write so the writer can fill
                    // in the length prefix once the entry's bytes are known.
                    ProtoBuf.SubItemToken obj_token_ItemList =  ProtoBuf.ProtoWriter.StartSubItem(obj_ItemList, writer);
                    obj_ItemList.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(obj_token_ItemList, writer);
                }   
            }

            if (subtype != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(subtype, writer);
            }
        }
    }
    
    
    /// <summary>
    /// Copy and Merge for the single subtype field of MsgRequestMarketInfo.
    /// </summary>
    public class MsgRequestMarketInfoHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgRequestMarketInfo dest, MsgRequestMarketInfo src)
        {
            dest.subtype                   = src.subtype;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgRequestMarketInfo dest, MsgRequestMarketInfo src)
        {
            // A zero src.subtype leaves dest unchanged, while Copy above would set it to 0.
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
        }
    }
    
    
    /// <summary>
    /// Same single-field helpers for MsgRequestListenMarktType, with identical zero handling.
    /// </summary>
    public class MsgRequestListenMarktTypeHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgRequestListenMarktType dest, MsgRequestListenMarktType src)
        {
            dest.subtype                   = src.subtype;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgRequestListenMarktType dest, MsgRequestListenMarktType src)
        {
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
        }
    }
    
    
    /// <summary>
    /// Helpers for the three buy-request fields. Copy takes every value; Merge takes only non-zero
    /// ones.
    /// </summary>
    public class MsgRequestMarketBuyHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgRequestMarketBuy dest, MsgRequestMarketBuy src)
        {
            dest.itemid                    = src.itemid;
            dest.price                     = src.price;
            dest.buy_count                 = src.buy_count;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgRequestMarketBuy dest, MsgRequestMarketBuy src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            if (src.price != 0)
            {
                dest.price = src.price;
            }
            // For example, dest with buy_count 2 merged with src buy_count 0 keeps 2, and src
            // buy_count 4 gives 4.
            if (src.buy_count != 0)
            {
                dest.buy_count = src.buy_count;
            }
        }
    }
    
    
    /// <summary>
    /// Helpers for itemid and index of MsgRequestMarketSell.
    /// </summary>
    public class MsgRequestMarketSellHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgRequestMarketSell dest, MsgRequestMarketSell src)
        {
            dest.itemid                    = src.itemid;
            dest.index                     = src.index;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgRequestMarketSell dest, MsgRequestMarketSell src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
            // Because 0 counts as unset, Merge cannot move index back to 0; only Copy can.
            if (src.index != 0)
            {
                dest.index = src.index;
            }
        }
    }
    
    
    /// <summary>
    /// Single-field helpers for MsgRequestMarketOneItem.
    /// </summary>
    public class MsgRequestMarketOneItemHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgRequestMarketOneItem dest, MsgRequestMarketOneItem src)
        {
            dest.itemid                    = src.itemid;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgRequestMarketOneItem dest, MsgRequestMarketOneItem src)
        {
            if (src.itemid != 0)
            {
                dest.itemid = src.itemid;
            }
        }
    }
    
    
    /// <summary>
    /// Helpers for result and reason of MsgResponseMarketBuy.
    /// </summary>
    public class MsgResponseMarketBuyHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgResponseMarketBuy dest, MsgResponseMarketBuy src)
        {
            dest.result                    = src.result;
            dest.reason                    = src.reason;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgResponseMarketBuy dest, MsgResponseMarketBuy src)
        {
            // A response merged from a src whose result is 0 keeps dest's earlier result.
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
    /// Same helpers for MsgResponseMarketSell, with the same zero rule.
    /// </summary>
    public class MsgResponseMarketSellHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgResponseMarketSell dest, MsgResponseMarketSell src)
        {
            dest.result                    = src.result;
            dest.reason                    = src.reason;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgResponseMarketSell dest, MsgResponseMarketSell src)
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
    /// Helpers for MsgResponseMarkItem. They copy the list entry by entry through
    /// MarketItemSyncObjHelper and handle subtype like the other scalars.
    /// </summary>
    public class MsgResponseMarkItemHelper
    {
        //
        // 摘要:
        //     Copy src to dest
        public static void Copy(MsgResponseMarkItem dest, MsgResponseMarkItem src)
        {
            // dest.ItemList must be non-null because Clear is called on it. Its old entries are
            // dropped before src's are added.
            dest.ItemList.Clear();
            foreach (var i in src.ItemList)
            {
                // Each entry is cloned into a new MarketItemSyncObj, so later edits to dest's
                // entries do not reach src. extend is not carried over.
                var tmp = new game_common.net_msg.MarketItemSyncObj();
                game_common.net_msg.MarketItemSyncObjHelper.Copy(tmp, i);
                dest.ItemList.Add(tmp);
            }
            dest.subtype                   = src.subtype;
        }
        
        //
        // 摘要:
        //     Merge dest from src
        public static void Merge(MsgResponseMarkItem dest, MsgResponseMarkItem src)
        {
            // Unlike the scalar fields, the list is not skipped when empty: dest.ItemList is
            // replaced wholesale. Merging a src with no entries therefore leaves dest with none.
            dest.ItemList.Clear();
            foreach (var i in src.ItemList)
            {
                var tmp = new game_common.net_msg.MarketItemSyncObj();
                game_common.net_msg.MarketItemSyncObjHelper.Copy(tmp, i);
                dest.ItemList.Add(tmp);
            }
            // subtype follows the usual merge rule: dest keeps its value when src.subtype is 0.
            if (src.subtype != 0)
            {
                dest.subtype = src.subtype;
            }
        }
    }
    
    
    /// <summary>
    /// Sixteen RegCreator calls, one type each. VisitedPlayerData's entry uses 4260736591, the same
    /// id its constructor below sets.
    /// </summary>
    public class Marriage_register {
        public static void Register() {
            MsgFactory.RegCreator<VisitedPlayerData>(4260736591);
            MsgFactory.RegCreator<MarriageSeekingSingleData>(4166665071);
            MsgFactory.RegCreator<MarriageSeekingDataList>(1816767028);
            MsgFactory.RegCreator<MarriageSeekingTotalNum>(4023128159);
            MsgFactory.RegCreator<MarriageSeekingBasicInfo>(4220566569);
            MsgFactory.RegCreator<RecommendPlayerData>(2689951734);
            MsgFactory.RegCreator<MsgDeclarationResponse>(1187675080);
            MsgFactory.RegCreator<MsgMarriageSeekingInfoTotalNumRequest>(2305685641);
            MsgFactory.RegCreator<MsgMarriageSeekingInfoTotalNumResponse>(3390915805);
            MsgFactory.RegCreator<MsgMarriageSeekingInfoListRequest>(4211939875);
            MsgFactory.RegCreator<MsgMarriageSeekingInfoListResponse>(4234964681);
            MsgFactory.RegCreator<MsgMarriageSeekingDetailsRequest>(3866309353);
            MsgFactory.RegCreator<MsgMarriageSeekingDetailsResponse>(2277522255);
            MsgFactory.RegCreator<MsgMarriageSeekingVisitorListRequest>(2924715650);
            MsgFactory.RegCreator<MsgMarriageSeekingVisitorListResponse>(1575527219);
            MsgFactory.RegCreator<MsgRecommendPlayerListResponse>(834260545);
        }
    }
    
    /// <summary>
    /// Record of a player id and a name, in fields 1 and 2. The name is a length-delimited string,
    /// which standard protobuf encodes as UTF-8.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VisitedPlayerData")]
    public class VisitedPlayerData : ProtoBuf.Net.Msg
    {
        public VisitedPlayerData()
        {
            MsgId = 4260736591;
        }
    
        public global::XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int player_id = default(int);
        /// <summary>
        /// name starts as the empty string, which is also the value Write treats as absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
        public string name = "";

        /// <summary>
        /// Field 2 is read with ReadString rather than ReadInt32. Field numbers other than 1 and 2
        /// go to extend, as in the market messages.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId) {
                    case 1:
                        player_id = reader.ReadInt32();
                        break;
                    case 2:
                        name = reader.ReadString();
                        break;
                    default:
    	                var luaenv = LuaManager.Instance.LuaEnv;
                    	if(extend == null)
    				    {
    					   extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
    				    }
    				    LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, this.MsgId, fieldId);
                    	break;
                }
            }
        
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {

            if (player_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }
            // The comparison with "" is by value, so an empty name is skipped and reads back as ""
            // on a fresh instance. For example, the name "abc" goes out as header 0x12 (field 2,
            // wire type 2), then length 0x03, then its three bytes.
            if (name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(name, writer);
            }
        }
    }
}
