/*
 * Defines protobuf-net messages for bag items, bag grids and grid inventories, plus a registrar
 * that pairs message IDs with message types. Each Read loops over field headers until the reader
 * returns zero, stores known field numbers and routes any other number into a Lua table held in
 * extend, created on first need. Each Write emits only fields that differ from their default, so
 * zero or null values travel as absent fields. The two inventory classes nest grid messages inside
 * a SyncMap and give it per-class static key and value reader delegates before it reads itself.
 */
using System;
using XLua;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{

    /// <summary>
    /// Three int fields, all sent as plain varints; an instance whose itemid, num and isbind are
    /// all zero serializes to an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTestAddBag")]
public class MsgTestAddBag : global::ProtoBuf.Net.Msg
{
    /// <summary>
    /// Holds values for field numbers this class does not declare, as a Lua table built through
    /// LuaProtoUtility; stays null when the last Read met no such field, and Write never emits it,
    /// so those values are not sent back out.
    /// </summary>
    public LuaTable extend;
        /// <summary>
        /// MsgId is fixed in the constructor, so every instance carries this type's identifier
        /// however it was created.
        /// </summary>
        public MsgTestAddBag(){MsgId = 0xC38CC866u;}
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int itemid;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int num;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isbind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int isbind;
    /// <summary>
    /// Known fields are not reset before the loop, so a reused instance keeps its earlier value for
    /// any field absent from the input; only extend starts fresh.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        // Cleared first so unknown fields gathered by an earlier Read on this instance do not
        // carry over into this one.
        this.extend = null;
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of this message or of the enclosing sub-item, which
        // ends the loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                 this.itemid = reader.ReadInt32();
                break;
            case 2:
                 this.num = reader.ReadInt32();
                break;
            case 3:
                 this.isbind = reader.ReadInt32();
                break;
            default:
                // Any undeclared field number lands here; the Lua table is made only on the first
                // such field, and ReadFieldItem must consume the field's value so the next
                // ReadFieldHeader starts on a header.
                LuaEnv l = LuaManager.Instance.LuaEnv;
                if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                break;
        }

    }

    /// <summary>
    /// Each field is written only when non-zero: itemid 5, num 0, isbind 1 writes fields 1 and 3
    /// and nothing for num, and Read on a fresh instance leaves num at 0. Negative values go out as
    /// ten-byte varints, since the format is two's complement rather than zigzag.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.itemid != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.itemid, writer);
        }
        if (this.num != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
        }
        if (this.isbind != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.isbind, writer);
        }
    }
  
}



/// <summary>
/// One grid entry of item_id and pos, used as the value type in MobaBagInventory's map; it reads
/// and writes in the same way as MsgTestAddBag.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MobaBagGrid")]
public class MobaBagGrid : global::ProtoBuf.Net.Msg
{
    public LuaTable extend;
        public MobaBagGrid(){MsgId = 0xC54C78D5u;}
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pos;
    /// <summary>
    /// Called by MobaBagInventory's value reader inside a sub-item, so the zero header that ends
    /// this loop is the end of that grid's length-delimited body.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        this.extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                 this.item_id = reader.ReadInt32();
                break;
            case 2:
                 this.pos = reader.ReadInt32();
                break;
            default:
                LuaEnv l = LuaManager.Instance.LuaEnv;
                if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                break;
        }

    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.item_id != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
        }
        if (this.pos != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.pos, writer);
        }
    }
  
}


/// <summary>
/// Wraps one SyncMap of grids keyed by int, sent as a single length-delimited field 1.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MobaBagInventory")]
public class MobaBagInventory : global::ProtoBuf.Net.Msg
{
    public LuaTable extend;
    /// <summary>
    /// Key and value readers are static and built on first use, then shared by every instance and
    /// every Read of this class.
    /// </summary>
    private static READKEY s_readKey1;
    private static READVALUE s_readValue1;

    public MobaBagInventory(){MsgId = 0xEAA9B88Au;}
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baggrids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::game_common.net_msg.SyncMap baggrids;
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        this.extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            {
                // Enters the length-delimited body of field 1; the matching EndSubItem after the
                // map read is what returns the outer loop to the byte after this field.
                SubItemToken token = ProtoReader.StartSubItem(reader);
                  // An existing map is kept, so a second Read of field 1, or a Read into a reused
                  // instance, adds to the same map rather than replacing it.
                  if (this.baggrids == null)
                      this.baggrids = new global::game_common.net_msg.SyncMap();
                  
                  if (s_readKey1 == null)
                      s_readKey1 = subReader =>
                      {
                          // The header in front of the key is read and discarded, so the key is
                          // taken as an int32 varint whatever field number it carries.
                          subReader.ReadFieldHeader();
                          return subReader.ReadInt32();
                      };
                  if (s_readValue1 == null)
                      s_readValue1 = (object map, object key, ProtoReader subReader) =>
                      {
                          Dictionary<object, object> _map = map as Dictionary<object, object>;
                          // A new key first gets a null entry so the lookup below cannot throw; an
                          // existing grid is reused and read into, so fields absent from the
                          // update keep their old values.
                          if (!_map.ContainsKey(key))
                              _map[key] = (object)null;
                          MobaBagGrid value = _map[key] as MobaBagGrid;
                          // Reads the value's header, then enters its length-delimited body so the
                          // grid's own Read stops at that body's end.
                          subReader.ReadFieldHeader();
                          SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                          if (value == null)
                              value = new MobaBagGrid();
                          value.Read(subReader);
                          _map[key] = (object)value;
                          ProtoReader.EndSubItem(subToken, subReader);
                      };
                  // Both readers are installed before baggrids.Read so they are in place when it
                  // runs.
                  this.baggrids.SetReadKeyFun(s_readKey1);
                  this.baggrids.SetReadValueFun(s_readValue1);
                  this.baggrids.Read(reader);
                  ProtoReader.EndSubItem(token, reader);
                }
                break;
            default:
                LuaEnv l = LuaManager.Instance.LuaEnv;
                if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                break;
        }

    }

    /// <summary>
    /// A null map writes nothing; otherwise field 1 goes out with the String wire type and
    /// StartSubItem/EndSubItem wrap the map's own output so it gets a length prefix.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.baggrids != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(this.baggrids, writer);
            this.baggrids.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
  
}



/// <summary>
/// Same shape as MobaBagGrid plus uid in field 3; it is the value type for
/// AttendantEquipBagInventory's map.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttendantEquipBagGrid")]
public class AttendantEquipBagGrid : global::ProtoBuf.Net.Msg
{
    public LuaTable extend;
        public AttendantEquipBagGrid(){MsgId = 0xAB8A5719u;}
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id;
	[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int pos;
	[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int uid;
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        this.extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
                 this.item_id = reader.ReadInt32();
                break;
            case 2:
                 this.pos = reader.ReadInt32();
                break;
            case 3:
                 this.uid = reader.ReadInt32();
                break;
            default:
                LuaEnv l = LuaManager.Instance.LuaEnv;
                if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                break;
        }

    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.item_id != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
        }
        if (this.pos != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.pos, writer);
        }
        if (this.uid != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(this.uid, writer);
        }
    }
  
}



/// <summary>
/// Mirrors MobaBagInventory step for step, differing only in building AttendantEquipBagGrid values,
/// and keeps its own static readers apart from that class's.
/// </summary>
[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AttendantEquipBagInventory")]
public class AttendantEquipBagInventory : global::ProtoBuf.Net.Msg
{
    public LuaTable extend;
    private static READKEY s_readKey1;
    private static READVALUE s_readValue1;

    public AttendantEquipBagInventory(){MsgId = 0x5041AEE3u;}
	[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"baggrids", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    public global::game_common.net_msg.SyncMap baggrids;
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
        this.extend = null;
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            case 1:
            {
                SubItemToken token = ProtoReader.StartSubItem(reader);
                  if (this.baggrids == null)
                      this.baggrids = new global::game_common.net_msg.SyncMap();
                  
                  if (s_readKey1 == null)
                      s_readKey1 = subReader =>
                      {
                          subReader.ReadFieldHeader();
                          return subReader.ReadInt32();
                      };
                  if (s_readValue1 == null)
                      s_readValue1 = (object map, object key, ProtoReader subReader) =>
                      {
                          Dictionary<object, object> _map = map as Dictionary<object, object>;
                          if (!_map.ContainsKey(key))
                              _map[key] = (object)null;
                          // The as-cast gives null for a key just added above, which the check
                          // below turns into a fresh grid.
                          AttendantEquipBagGrid value = _map[key] as AttendantEquipBagGrid;
                          subReader.ReadFieldHeader();
                          SubItemToken subToken = ProtoReader.StartSubItem(subReader);
                          if (value == null)
                              value = new AttendantEquipBagGrid();
                          value.Read(subReader);
                          _map[key] = (object)value;
                          ProtoReader.EndSubItem(subToken, subReader);
                      };
                  this.baggrids.SetReadKeyFun(s_readKey1);
                  this.baggrids.SetReadValueFun(s_readValue1);
                  this.baggrids.Read(reader);
                  ProtoReader.EndSubItem(token, reader);
                }
                break;
            default:
                LuaEnv l = LuaManager.Instance.LuaEnv;
                if(this.extend == null) this.extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, this.extend, MsgId, fieldNumber);
                break;
        }

    }

    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
        if (this.baggrids != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(this.baggrids, writer);
            this.baggrids.Write(writer);
            ProtoWriter.EndSubItem(token, writer);
        }
    }
  
}




    /// <summary>
    /// Pairs message IDs with message types through MsgFactory.RegCreator. Each ID must equal the
    /// MsgId the type sets in its constructor, for example 0x1ED9C7A8u for MsgBagItemUse, so the
    /// identifier a type writes and the one it is registered under agree.
    /// </summary>
    public class BagMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgBagItemUse>(0x1ED9C7A8u);
            MsgFactory.RegCreator<MsgItemUseSuccRep>(0x33AD4622u);
            MsgFactory.RegCreator<MsgBagFix>(0x16ED5F65u);
            MsgFactory.RegCreator<MsgBagToDep>(0xF832BE81u);
            MsgFactory.RegCreator<MsgBagRet>(0xA8C157EEu);
            MsgFactory.RegCreator<MsgExpandBagSize>(0xD86F1BF0u);
            MsgFactory.RegCreator<MsgItemCompose>(0xD4B209F0u);
            MsgFactory.RegCreator<MsgItemComposeResponse>(0x868953D3u);
            MsgFactory.RegCreator<MsgDepFix>(0xF8FA759Eu);
            MsgFactory.RegCreator<MsgDepToBag>(0x37F39D47u);
            MsgFactory.RegCreator<MsgExpandDepSize>(0xF2EE274Eu);
            MsgFactory.RegCreator<MsgItemInfo>(0x67E107A0u);
            MsgFactory.RegCreator<MsgSellItem>(0x85CED108u);
            MsgFactory.RegCreator<MsgAddItemRep>(0x45FC79BEu);
            MsgFactory.RegCreator<MsgResponseAddItemIndex>(0x4666CA52u);
            MsgFactory.RegCreator<MsgRenameRequest>(0xAED5AA31u);
            MsgFactory.RegCreator<MsgRenameResponse>(0x0F80C731u);
            MsgFactory.RegCreator<MsgTempDepToBagRequest>(0x00DC1CF5u);
            MsgFactory.RegCreator<MsgRequestItemResolved>(0xC6DA29E9u);
            MsgFactory.RegCreator<MsgBagFixResponse>(0xCFE13452u);
        }
    }
}
