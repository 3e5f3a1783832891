/*
 * Defines the auction request and response messages built on the Msg base. Each one gets a fixed
 * MsgId in its constructor and has hand-written protobuf Read and Write methods over
 * protobuf-net's ProtoReader and ProtoWriter. Read walks field headers until the reader reports
 * the end, assigns known field numbers to typed fields, and hands every other field to
 * LuaProtoUtility, which stores it in a per-message Lua table named extend taken from LuaManager's
 * Lua environment. Write emits only the declared fields and skips any equal to its default. The
 * list and single-item responses nest AuctionItem sub-messages, and the Helper classes copy or
 * merge two instances of one message type, duplicating nested items through AuctionItemHelper.
 */
#pragma warning disable 1591
using game_common.net_msg;
namespace game_common.net_msg {
using ProtoBuf;
using XLua;

using System.Collections.Generic;
using System.ComponentModel;
using System;
using ProtoBuf.Net;
/// <summary>
/// Guild list request with three optional int32 varint fields. Read and Write use the literal field
/// numbers 1 to 3 rather than reading the attributes, so changing a ProtoMember number here also
/// means changing the matching case in Read and the header in Write.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgRequestGuildAuctionList")]
public  class MsgRequestGuildAuctionList : Msg
{
    /// <summary>
    /// Receives fields whose numbers this class has no case for, decoded into a Lua table. It stays
    /// null unless Read meets such a field, and Write never emits its contents.
    /// </summary>
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subtype;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page;
    
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"get_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int get_type;
    
  public MsgRequestGuildAuctionList() 
  {
    // Read passes this value, cast to uint, to LuaProtoUtility with each unknown field, so the id
    // is needed both for routing and for extend decoding.
    MsgId =  3963820700;
  }
  
    /// <summary>
    /// Decodes in place and assigns only the fields present on the wire, so a reused instance keeps
    /// its old values for absent fields. Example: the bytes 10 02 set page to 2 and leave subtype
    /// and get_type untouched.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        // Drops any table left from an earlier Read so unknown fields of a previous message cannot
        // carry over into this one.
        extend = null;
        while(true)
        {
            // protobuf-net returns the field number here, and zero once the message (or the
            // current sub-item) has no more data; that zero is what ends the loop.
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      subtype = reader.ReadInt32();
                      break;
                case 2:
                      page = reader.ReadInt32();
                      break;
                case 3:
                      get_type = reader.ReadInt32();
                      break;
                // Unknown field numbers are read into extend rather than skipped. The table is
                // created lazily on the first one, so a message holding only known fields leaves
                // extend null.
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    /// <summary>
    /// Writes each field only when it is non-zero, so an all-zero message produces no bytes and the
    /// receiver sees zero only because its own field was never assigned. Example: page = 5 with the
    /// others zero yields exactly 10 05.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
        if(subtype != default(int))
        {
            // Variant wire type with TwosComplement int32 means a negative value such as -1 is
            // sign-extended and takes ten bytes after the header.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(subtype, writer);
        }
        if(page != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
        if(get_type != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(get_type, writer);
        }
    }
  
}

/// <summary>
/// World list request, using the same field numbers for subtype and page as the guild request but
/// with no get_type field and a different MsgId.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgRequestWorldAuctionList")]
public  class MsgRequestWorldAuctionList : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subtype;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page;
    
  public MsgRequestWorldAuctionList() 
  {
    MsgId =  8634842;
  }
  
    /// <summary>
    /// Same decoding loop as the guild request, except that field 3 has no case here.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      subtype = reader.ReadInt32();
                      break;
                case 2:
                      page = reader.ReadInt32();
                      break;
                // A field 3 sent by a peer lands here and is kept in extend instead of being
                // assigned.
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(subtype != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(subtype, writer);
        }
        if(page != default(int))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
    }
  
}

/// <summary>
/// Self list request with no declared fields. Its content is empty in both directions, and only the
/// MsgId set in the constructor separates it from other messages.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgRequestSelfAuctionList")]
public  class MsgRequestSelfAuctionList : Msg
{
    public XLua.LuaTable extend;
    
  public MsgRequestSelfAuctionList() 
  {
    MsgId =  3095785178;
  }
  
    /// <summary>
    /// Returns without reading any field header, unlike the other Read methods, so extend is
    /// neither reset nor filled for this message.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
    }


    /// <summary>
    /// Writes nothing, so the serialized body of this message is always zero bytes long.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
    }
  
}

/// <summary>
/// Bid request that carries an item key string as field 1 and an unsigned price as field 2.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgRequestBidAuctionItem")]
public  class MsgRequestBidAuctionItem : Msg
{
    public XLua.LuaTable extend;
    
    /// <summary>
    /// Starts as an empty string rather than null. Write compares against "" so an empty key is not
    /// sent, and Read replaces the key only when field 1 is present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key = "";
    
    /// <summary>
    /// Unsigned varint, so the full 0 to 4294967295 range encodes without the sign extension that
    /// negative int32 values get. Example: price 300 is written as 10 AC 02.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint price;
    
  public MsgRequestBidAuctionItem() 
  {
    MsgId =  2602986182;
  }
  
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      // Replaces the whole string; a second field-1 entry on the wire would
                      // overwrite the first, following protobuf's last-value-wins rule for
                      // scalars.
                      key = reader.ReadString();
                      break;
                case 2:
                      price = reader.ReadUInt32();
                      break;
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(key != "")
        {
            // Strings use the length-delimited String wire type: header 0A, a length varint, then
            // the UTF-8 bytes. Example: key "ab" gives 0A 02 61 62.
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
        if(price != default(uint))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(price, writer);
        }
    }
  
}

/// <summary>
/// Buy request carrying only the item key as field 1. It has no price field, so a field 2 from a
/// peer ends up in extend.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgRequestBuyAuctionItem")]
public  class MsgRequestBuyAuctionItem : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key = "";
    
  public MsgRequestBuyAuctionItem() 
  {
    MsgId =  657234421;
  }
  
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      key = reader.ReadString();
                      break;
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(key != "")
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(key, writer);
        }
    }
  
}

/// <summary>
/// Guild list response holding a subtype, a repeated AuctionItem list at field 2, the current page
/// and all_page.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseGuildAuctionList")]
public  class MsgResponseGuildAuctionList : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subtype;
    
    /// <summary>
    /// Initialised non-null. Read clears and refills it when field 2 appears, and the helpers call
    /// Clear and Add on dest.item_list, so those paths require the list to be non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AuctionItem> item_list = new List<AuctionItem>();
        
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int all_page;
    
    public MsgResponseGuildAuctionList()
    {
        MsgId =  3641826060;
    }

    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      subtype = reader.ReadInt32();
                      break;
                // Repeated messages arrive as one field-2 entry per item. The outer loop has
                // already consumed the first header, so the do/while reads that item and keeps
                // going while the next header is again field 2.
                case 2:
                  {
                      // Saves the current field number so that TryReadFieldHeader consumes the
                      // next header only if it matches, leaving any other field to the outer loop.
                      var __fieldNumber = reader.FieldNumber;
                      // Because the list is cleared at the start of each run, it holds only the
                      // last unbroken run of field-2 entries. A list with zero items sends no
                      // field 2 at all, so this never runs and the list keeps what it held before
                      // Read.
                      item_list.Clear();
                      do
                      {
                         // StartSubItem bounds the reader to this item's length prefix so
                         // AuctionItem.Read stops at the item's end. EndSubItem must follow to
                         // return to the outer message before the next header is tried.
                         var subTag = ProtoReader.StartSubItem(reader);
                         var __obj = new AuctionItem();
                         __obj.Read(reader); 
                        item_list.Add(__obj);
                         ProtoReader.EndSubItem(subTag, reader);
                      } while (reader.TryReadFieldHeader(__fieldNumber));
                      break;
                  }
                case 3:
                      page = reader.ReadInt32();
                      break;
                case 4:
                      all_page = reader.ReadInt32();
                      break;
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }
    
    
    public override void Write(ProtoWriter writer)
    {
        if(subtype != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(subtype, writer);
        }
        // Each item is written as its own field-2 record, wrapped by StartSubItem and EndSubItem
        // so its bytes carry a length prefix. Three items produce three consecutive field-2
        // records, which Read gathers in one do/while run.
        if (item_list != null)
        {
        foreach(var i in item_list)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer); 
        }
        }
        // page and all_page follow the list, but field order on the wire does not matter to Read,
        // which switches on each header as it comes.
        if(page != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
        if(all_page != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(all_page, writer);
        }
    }
  
}

/// <summary>
/// World list response with the same field numbers, decoding and encoding as the guild list
/// response; only the MsgId differs.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseWorldAuctionList")]
public  class MsgResponseWorldAuctionList : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"subtype", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int subtype;
    
    [global::ProtoBuf.ProtoMember(2, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AuctionItem> item_list = new List<AuctionItem>();
        
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"all_page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int all_page;
    
    public MsgResponseWorldAuctionList()
    {
        MsgId =  902889546;
    }

    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      subtype = reader.ReadInt32();
                      break;
                case 2:
                  {
                      var __fieldNumber = reader.FieldNumber;
                      // Same clear-then-collect rule as the guild response: only the last
                      // contiguous run of field-2 items survives, and an empty list on the wire
                      // leaves this list as it was.
                      item_list.Clear();
                      do
                      {
                         var subTag = ProtoReader.StartSubItem(reader);
                         var __obj = new AuctionItem();
                         __obj.Read(reader); 
                        item_list.Add(__obj);
                         ProtoReader.EndSubItem(subTag, reader);
                      } while (reader.TryReadFieldHeader(__fieldNumber));
                      break;
                  }
                case 3:
                      page = reader.ReadInt32();
                      break;
                case 4:
                      all_page = reader.ReadInt32();
                      break;
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }
    
    
    public override void Write(ProtoWriter writer)
    {
        if(subtype != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(subtype, writer);
        }
        if (item_list != null)
        {
        foreach(var i in item_list)
        {
          ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
          // The item itself is passed to StartSubItem, and its bytes are then produced by its own
          // Write between the start and end tokens.
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer); 
        }
        }
        if(page != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(page, writer);
        }
        if(all_page != default(int))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(all_page, writer);
        }
    }
  
}

/// <summary>
/// Self list response carrying nothing but the repeated AuctionItem list, which here sits at field
/// number 1.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseSelfAuctionList")]
public  class MsgResponseSelfAuctionList : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<AuctionItem> item_list = new List<AuctionItem>();
        
    public MsgResponseSelfAuctionList()
    {
        MsgId =  1609336050;
    }

    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                // Items use field 1 here rather than 2, but the same contiguous-run collection and
                // clearing apply.
                case 1:
                  {
                      var __fieldNumber = reader.FieldNumber;
                      item_list.Clear();
                      do
                      {
                         var subTag = ProtoReader.StartSubItem(reader);
                         var __obj = new AuctionItem();
                         __obj.Read(reader); 
                        item_list.Add(__obj);
                         ProtoReader.EndSubItem(subTag, reader);
                      } while (reader.TryReadFieldHeader(__fieldNumber));
                      break;
                  }
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }
    
    
    public override void Write(ProtoWriter writer)
    {
        // The null check lets a list deliberately set to null write nothing, the same result as an
        // empty list.
        if (item_list != null)
        {
        foreach(var i in item_list)
        {
          ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
          var token = ProtoWriter.StartSubItem(i, writer);
          i.Write(writer);
          ProtoWriter.EndSubItem(token, writer); 
        }
        }
    }
  
}

/// <summary>
/// Bid response pairing an int result code with one optional AuctionItem at field 2.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseBidAuctionItem")]
public  class MsgResponseBidAuctionItem : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
    
    /// <summary>
    /// Null means absent; Write sends field 2 only when this is set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AuctionItem item = null;
    
  public MsgResponseBidAuctionItem() 
  {
    MsgId =  1247888840;
  }
  
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      result = reader.ReadInt32();
                      break;
                case 2:
                    {
                        // Single embedded message. If item already exists it is read into in
                        // place, so fields missing from the new bytes keep their earlier values,
                        // following protobuf's merge rule for repeated occurrences of a message
                        // field.
                        var subTag = ProtoReader.StartSubItem(reader);
                        if (this.item == null)
                            this.item = new AuctionItem();
                        this.item.Read(reader);
                        ProtoReader.EndSubItem(subTag, reader);
                        break;
                    }
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }

        // A non-null item is always sent, even when all its fields are default. If its own Write
        // emits nothing, this produces 12 00, and the receiver still ends up with a non-null item.
        if(item != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(item, writer);
            item.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        
    }
  
}

/// <summary>
/// Buy response with the same result and item layout as the bid response; only the MsgId differs.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseBuyAuctionItem")]
public  class MsgResponseBuyAuctionItem : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result;
    
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AuctionItem item = null;
    
  public MsgResponseBuyAuctionItem() 
  {
    MsgId =  4134254331;
  }
  
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      result = reader.ReadInt32();
                      break;
                case 2:
                    {
                        // Same in-place reuse as the bid response: a second field-2 occurrence
                        // merges into the existing item instead of replacing it.
                        var subTag = ProtoReader.StartSubItem(reader);
                        if (this.item == null)
                            this.item = new AuctionItem();
                        this.item.Read(reader);
                        ProtoReader.EndSubItem(subTag, reader);
                        break;
                    }
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(result != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }

        if(item != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            var token = ProtoWriter.StartSubItem(item, writer);
            item.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        
    }
  
}

/// <summary>
/// Notice message carrying a single update_type at field 1.
/// </summary>
[System.Serializable, ProtoContract(Name = @"MsgResponseAuctionNoticeUpdate")]
public  class MsgResponseAuctionNoticeUpdate : Msg
{
    public XLua.LuaTable extend;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"update_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int update_type;
    
  public MsgResponseAuctionNoticeUpdate() 
  {
    MsgId =  1566625345;
  }
  
    public override void Read(ProtoReader reader)
    {
        extend = null;
        while(true)
        {
            var tag = reader.ReadFieldHeader();
            if (tag <= 0)
            break;
            var fieldNumber = tag;

            switch (fieldNumber)
            {
                case 1:
                      // This is the only place Read assigns update_type, so an update_type of 0,
                      // which Write never sends, leaves a reused instance holding its previous
                      // value.
                      update_type = reader.ReadInt32();
                      break;
                default:
                    {
                      var luaEnv = LuaManager.Instance.LuaEnv;
                      if (extend == null)
                      {
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, (uint)MsgId);
                      }
                      LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, (uint)MsgId, tag);
                      break;
                    }
            }
        }
    }


    public override void Write(ProtoWriter writer)
    {
        if(update_type != default(int))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(update_type, writer);
        }
    }
  
}
    /// <summary>
    /// Copy overwrites every declared field, while Merge takes only non-zero values from src.
    /// Example: with dest.page 3 and src.page 0, Copy gives 0 and Merge keeps 3. Neither method
    /// touches extend or MsgId.
    /// </summary>
    public class MsgRequestGuildAuctionListHelper
    {
        public static void Copy(MsgRequestGuildAuctionList dest, MsgRequestGuildAuctionList src)
        {
            dest.subtype=src.subtype;
            dest.page=src.page;
            dest.get_type=src.get_type;
        }

        public static void Merge(MsgRequestGuildAuctionList dest, MsgRequestGuildAuctionList src)
        {
            if(src.subtype != default(int))
            {
                dest.subtype=src.subtype;
            }
            if(src.page != default(int))
            {
                dest.page=src.page;
            }
            if(src.get_type != default(int))
            {
                dest.get_type=src.get_type;
            }
        }
    }

    /// <summary>
    /// Same Copy and Merge rules as the guild request helper, applied to subtype and page.
    /// </summary>
    public class MsgRequestWorldAuctionListHelper
    {
        public static void Copy(MsgRequestWorldAuctionList dest, MsgRequestWorldAuctionList src)
        {
            dest.subtype=src.subtype;
            dest.page=src.page;
        }

        public static void Merge(MsgRequestWorldAuctionList dest, MsgRequestWorldAuctionList src)
        {
            if(src.subtype != default(int))
            {
                dest.subtype=src.subtype;
            }
            if(src.page != default(int))
            {
                dest.page=src.page;
            }
        }
    }

    /// <summary>
    /// The message has no declared fields, so both methods leave dest unchanged.
    /// </summary>
    public class MsgRequestSelfAuctionListHelper
    {
        public static void Copy(MsgRequestSelfAuctionList dest, MsgRequestSelfAuctionList src)
        {
        }

        public static void Merge(MsgRequestSelfAuctionList dest, MsgRequestSelfAuctionList src)
        {
        }
    }

    public class MsgRequestBidAuctionItemHelper
    {
        public static void Copy(MsgRequestBidAuctionItem dest, MsgRequestBidAuctionItem src)
        {
            dest.key=src.key;
            dest.price=src.price;
        }

        /// <summary>
        /// An empty src key leaves dest's key as it is, while Copy above copies it even when empty;
        /// a zero price is handled the same way.
        /// </summary>
        public static void Merge(MsgRequestBidAuctionItem dest, MsgRequestBidAuctionItem src)
        {
            if(src.key != "")
            {
                dest.key=src.key;
            }
            if(src.price != default(uint))
            {
                dest.price=src.price;
            }
        }
    }

    public class MsgRequestBuyAuctionItemHelper
    {
        public static void Copy(MsgRequestBuyAuctionItem dest, MsgRequestBuyAuctionItem src)
        {
            dest.key=src.key;
        }

        /// <summary>
        /// The only field is key, so Merge changes dest only when src.key is non-empty.
        /// </summary>
        public static void Merge(MsgRequestBuyAuctionItem dest, MsgRequestBuyAuctionItem src)
        {
            if(src.key != "")
            {
                dest.key=src.key;
            }
        }
    }

    /// <summary>
    /// Copy rebuilds dest's list from src, and Merge combines scalars while also replacing the
    /// list.
    /// </summary>
    public class MsgResponseGuildAuctionListHelper
    {
        public static void Copy(MsgResponseGuildAuctionList dest, MsgResponseGuildAuctionList src)
        {
            dest.subtype=src.subtype;
            // dest receives new AuctionItem instances filled by AuctionItemHelper.Copy rather than
            // src's objects, so later changes to src items do not show in dest.
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
            dest.page=src.page;
            dest.all_page=src.all_page;
        }

        public static void Merge(MsgResponseGuildAuctionList dest, MsgResponseGuildAuctionList src)
        {
            if(src.subtype != default(int))
            {
                dest.subtype=src.subtype;
            }
            // Unlike the scalars, the list is replaced rather than combined. Example: if dest
            // holds 3 items and src holds 0, dest ends with 0, even though a zero page in src
            // would have been ignored.
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
            if(src.page != default(int))
            {
                dest.page=src.page;
            }
            if(src.all_page != default(int))
            {
                dest.all_page=src.all_page;
            }
        }
    }

    /// <summary>
    /// Identical to the guild response helper, including the list replacement inside Merge.
    /// </summary>
    public class MsgResponseWorldAuctionListHelper
    {
        public static void Copy(MsgResponseWorldAuctionList dest, MsgResponseWorldAuctionList src)
        {
            dest.subtype=src.subtype;
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
            dest.page=src.page;
            dest.all_page=src.all_page;
        }

        public static void Merge(MsgResponseWorldAuctionList dest, MsgResponseWorldAuctionList src)
        {
            if(src.subtype != default(int))
            {
                dest.subtype=src.subtype;
            }
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
            if(src.page != default(int))
            {
                dest.page=src.page;
            }
            if(src.all_page != default(int))
            {
                dest.all_page=src.all_page;
            }
        }
    }

    /// <summary>
    /// Copy and Merge do the same thing here, because the message holds only the list and Merge
    /// replaces lists outright.
    /// </summary>
    public class MsgResponseSelfAuctionListHelper
    {
        public static void Copy(MsgResponseSelfAuctionList dest, MsgResponseSelfAuctionList src)
        {
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
        }

        public static void Merge(MsgResponseSelfAuctionList dest, MsgResponseSelfAuctionList src)
        {
            dest.item_list.Clear();
            foreach(var i in src.item_list)
            {
                 var __value = new AuctionItem();
                 AuctionItemHelper.Copy(__value, i);
                 dest.item_list.Add(__value);
            }
        }
    }

    public class MsgResponseBidAuctionItemHelper
    {
        /// <summary>
        /// Copy mirrors whether src has an item. A null src.item clears dest.item; otherwise dest's
        /// existing item object is reused and overwritten through AuctionItemHelper.Copy.
        /// </summary>
        public static void Copy(MsgResponseBidAuctionItem dest, MsgResponseBidAuctionItem src)
        {
            dest.result=src.result;
            if(src.item == null)
                dest.item = null;
            else
            {
                if(dest.item == null)
                    dest.item = new AuctionItem();
                AuctionItemHelper.Copy(dest.item, src.item);
            }
        }

        /// <summary>
        /// Merge never clears dest.item. A null src.item leaves it unchanged, and a present one is
        /// merged into it through AuctionItemHelper.Merge, creating dest.item first when it is
        /// missing.
        /// </summary>
        public static void Merge(MsgResponseBidAuctionItem dest, MsgResponseBidAuctionItem src)
        {
            if(src.result != default(int))
            {
                dest.result=src.result;
            }
            if(src.item != null)
            {
                if(dest.item == null)
                    dest.item = new AuctionItem();
                AuctionItemHelper.Merge(dest.item, src.item);
            }
        }
    }

    /// <summary>
    /// Same Copy and Merge rules as the bid response helper, for the buy response's result and
    /// item.
    /// </summary>
    public class MsgResponseBuyAuctionItemHelper
    {
        public static void Copy(MsgResponseBuyAuctionItem dest, MsgResponseBuyAuctionItem src)
        {
            dest.result=src.result;
            if(src.item == null)
                dest.item = null;
            else
            {
                if(dest.item == null)
                    dest.item = new AuctionItem();
                AuctionItemHelper.Copy(dest.item, src.item);
            }
        }

        public static void Merge(MsgResponseBuyAuctionItem dest, MsgResponseBuyAuctionItem src)
        {
            if(src.result != default(int))
            {
                dest.result=src.result;
            }
            if(src.item != null)
            {
                if(dest.item == null)
                    dest.item = new AuctionItem();
                AuctionItemHelper.Merge(dest.item, src.item);
            }
        }
    }
}
#pragma warning restore 1591
