/*
 * Decodes and encodes a protobuf message of nine scalar fields and two maps, baseattr and
 * extendattr, that take int keys to AttrInfo messages. The two maps are held in SyncMap instances.
 * SyncMap is given two lambdas, one to read an entry's key and one to read its value, before it is
 * asked to parse its sub-message. Field numbers with no case of their own go to a Lua table
 * through LuaProtoUtility. SyncReadFromStream applies an update and records the name of each field
 * it touched before calling DispatchFieldUpdate once. Read fills the object from a complete
 * message, clearing only the Lua extras first. Write emits fields 1 to 11 in order and skips zero
 * scalars and null maps.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
    [global::System.Serializable]
    [global::ProtoBuf.ProtoContract(Name = @"EquipInfo")]
    public class EquipInfo : ProtoBuf.Net.SyncObject
    {
        public EquipInfo(){
             // This MsgId is passed to every LuaProtoUtility call that creates or fills the extend
             // table.
             MsgId = (uint)1564633725;
        }
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int num;

            // The loop ends when ReadFieldHeader returns 0 at the end of the message. Only the
            // fields present in the stream are assigned, so the others keep their earlier values.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    uid = reader.ReadInt32();
                    mUpdateFieldFlag.Add("uid");
                    break;
                    
                    case 2:
                    quality = reader.ReadInt32();
                    mUpdateFieldFlag.Add("quality");
                    break;
                    
                    case 3:
                    // The map arrives as a length-delimited sub-message. StartSubItem limits the
                    // reader to that length, and the EndSubItem call below must pair with it
                    // before the outer loop can read the next header.
                    ProtoBuf.SubItemToken baseattr_SubItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An existing map is reused rather than replaced, so entries decoded by an
                    // earlier read stay in the same SyncMap instance.
                    if (baseattr == null)
                    {
                        baseattr = new SyncMap();
                    }
                    // This lambda consumes one field header and reads the key as an Int32. It does
                    // not check the field number, so it assumes each entry carries its key before
                    // its value.
                    READKEY baseattr_readKeyFun  = (ProtoBuf.ProtoReader subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadInt32();
                    };
                    
                    // The map argument must be a Dictionary<object, object>. If it is not, imap is
                    // null and the ContainsKey call throws.
                    READVALUE baseattr_readValFun  = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                    {
                        Dictionary<object, object> imap = map as Dictionary<object, object>;
                        // Inserting a null first lets the indexer read below succeed for a new
                        // key. Reading a missing key through the Dictionary indexer would throw
                        // KeyNotFoundException.
                        if (!imap.ContainsKey(key))
                        {
                            imap[key] = null;
                        }
                        
                        // If the stored value is null or is not an AttrInfo, the cast yields null
                        // and a new AttrInfo is created below. Otherwise the existing instance is
                        // read into in place.
                        global::game_common.net_msg.AttrInfo baseattrItem = imap[key] as global::game_common.net_msg.AttrInfo;

                        // This consumes the value's field header without checking its number. The
                        // value is itself a length-delimited message, so it needs its own
                        // StartSubItem and EndSubItem pair.
                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (baseattrItem == null)
                        {
                            baseattrItem = new global::game_common.net_msg.AttrInfo();
                        }
                        baseattrItem.Read(subReader);
                        // The entry is written back so that a newly created AttrInfo replaces the
                        // null placeholder. For an existing item this stores the same instance
                        // again.
                        imap[key] = baseattrItem;
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, subReader);
                    };
                    // Both lambdas are set again before each Read, because SyncMap.Read decodes
                    // the entries with whatever functions it currently holds.
                    baseattr.SetReadKeyFun(baseattr_readKeyFun);
                    baseattr.SetReadValueFun(baseattr_readValFun);
                    baseattr.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(baseattr_SubItemToken, reader);
                    // The whole map is flagged as updated, even if only one of its entries arrived
                    // in this stream.
                    mUpdateFieldFlag.Add("baseattr");
                    break;
                    
                    case 4:
                    // This case follows the same steps as field 3, applied to extendattr, and its
                    // entries are also AttrInfo values keyed by Int32.
                    ProtoBuf.SubItemToken extendattr_SubItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (extendattr == null)
                    {
                        extendattr = new SyncMap();
                    }
                    READKEY extendattr_readKeyFun  = (ProtoBuf.ProtoReader subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadInt32();
                    };
                    
                    READVALUE extendattr_readValFun  = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                    {
                        Dictionary<object, object> imap = map as Dictionary<object, object>;
                        if (!imap.ContainsKey(key))
                        {
                            imap[key] = null;
                        }
                        
                        global::game_common.net_msg.AttrInfo extendattrItem = imap[key] as global::game_common.net_msg.AttrInfo;

                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (extendattrItem == null)
                        {
                            extendattrItem = new global::game_common.net_msg.AttrInfo();
                        }
                        extendattrItem.Read(subReader);
                        imap[key] = extendattrItem;
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, subReader);
                    };
                    extendattr.SetReadKeyFun(extendattr_readKeyFun);
                    extendattr.SetReadValueFun(extendattr_readValFun);
                    extendattr.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(extendattr_SubItemToken, reader);
                    mUpdateFieldFlag.Add("extendattr");
                    break;
                    
                    case 5:
                    score = reader.ReadInt32();
                    mUpdateFieldFlag.Add("score");
                    break;
                    
                    case 6:
                    bag_type = reader.ReadInt32();
                    mUpdateFieldFlag.Add("bag_type");
                    break;
                    
                    case 7:
                    bag_index = reader.ReadInt32();
                    mUpdateFieldFlag.Add("bag_index");
                    break;
                    
                    case 8:
                    model_id = reader.ReadInt32();
                    mUpdateFieldFlag.Add("model_id");
                    break;
                    
                    case 9:
                    // Fields 9 to 11 are read as unsigned values, while fields 1 to 8 are signed.
                    // Each case must use the same type as the matching Write call, or values above
                    // int.MaxValue would come out differently.
                    ban_sale_time = reader.ReadUInt32();
                    mUpdateFieldFlag.Add("ban_sale_time");
                    break;
                    
                    case 10:
                    suit_id = reader.ReadUInt32();
                    mUpdateFieldFlag.Add("suit_id");
                    break;
                    
                    case 11:
                    item_id = reader.ReadUInt32();
                    mUpdateFieldFlag.Add("item_id");
                    break;
                    default:
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The Lua table is created only when the first unknown field arrives. On
                        // this update path it is never cleared, so unknown fields gather across
                        // calls.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
    
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator,
                                this.extend, MsgId, num, mUpdateFieldFlag);
                        break;
                }
            }
            // This runs once, after every field in the stream has been applied and its name
            // recorded.
            DispatchFieldUpdate();
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset before a full read. The scalar fields and the two SyncMap
            // instances keep their contents for any field the incoming message leaves out.
            this.extend = null;
            int num;

            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    
                    case 1:
                    uid = reader.ReadInt32();
                    break;
                    
                    case 2:
                    quality = reader.ReadInt32();
                    break;
                    
                    // This decodes the map exactly as the update path does, but nothing is added
                    // to mUpdateFieldFlag and no dispatch follows.
                    case 3:
                    ProtoBuf.SubItemToken baseattr_SubItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (baseattr == null)
                    {
                        baseattr = new SyncMap();
                    }
                    READKEY baseattr_readKeyFun  = (ProtoBuf.ProtoReader subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadInt32();
                    };
                    
                    READVALUE baseattr_readValFun  = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                    {
                        Dictionary<object, object> imap = map as Dictionary<object, object>;
                        if (!imap.ContainsKey(key))
                        {
                            imap[key] = null;
                        }
                        
                        global::game_common.net_msg.AttrInfo baseattrItem = imap[key] as global::game_common.net_msg.AttrInfo;

                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (baseattrItem == null)
                        {
                            baseattrItem = new global::game_common.net_msg.AttrInfo();
                        }
                        baseattrItem.Read(subReader);
                        imap[key] = baseattrItem;
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, subReader);
                    };
                    baseattr.SetReadKeyFun(baseattr_readKeyFun);
                    baseattr.SetReadValueFun(baseattr_readValFun);
                    baseattr.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(baseattr_SubItemToken, reader);
                    break;
                    
                    case 4:
                    ProtoBuf.SubItemToken extendattr_SubItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (extendattr == null)
                    {
                        extendattr = new SyncMap();
                    }
                    READKEY extendattr_readKeyFun  = (ProtoBuf.ProtoReader subReader) =>
                    {
                        subReader.ReadFieldHeader();
                        return subReader.ReadInt32();
                    };
                    
                    READVALUE extendattr_readValFun  = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                    {
                        Dictionary<object, object> imap = map as Dictionary<object, object>;
                        if (!imap.ContainsKey(key))
                        {
                            imap[key] = null;
                        }
                        
                        global::game_common.net_msg.AttrInfo extendattrItem = imap[key] as global::game_common.net_msg.AttrInfo;

                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (extendattrItem == null)
                        {
                            extendattrItem = new global::game_common.net_msg.AttrInfo();
                        }
                        extendattrItem.Read(subReader);
                        imap[key] = extendattrItem;
                        ProtoBuf.ProtoReader.EndSubItem(subItemToken, subReader);
                    };
                    extendattr.SetReadKeyFun(extendattr_readKeyFun);
                    extendattr.SetReadValueFun(extendattr_readValFun);
                    extendattr.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(extendattr_SubItemToken, reader);
                    break;
                    
                    case 5:
                    score = reader.ReadInt32();
                    break;
                    
                    case 6:
                    bag_type = reader.ReadInt32();
                    break;
                    
                    case 7:
                    bag_index = reader.ReadInt32();
                    break;
                    
                    case 8:
                    model_id = reader.ReadInt32();
                    break;
                    
                    case 9:
                    ban_sale_time = reader.ReadUInt32();
                    break;
                    
                    case 10:
                    suit_id = reader.ReadUInt32();
                    break;
                    
                    case 11:
                    item_id = reader.ReadUInt32();
                    break;
                    // Unknown fields go through ReadFieldItem, which takes no update-flag set,
                    // unlike the SyncReadFieldItem call on the update path.
                    default:
                        
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, 
                            luaenv.translator, this.extend, MsgId, num);
                        break;
                }
            }
            
            
        }
        
        /// <summary>
        /// Fields are written in ascending number order. A field is skipped when its value is zero
        /// or, for the maps, when it is null.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            
            
                // Only zero is skipped, so a negative value is written. Written as a plain Int32
                // varint, -1 takes ten bytes.
                if(uid!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(uid,writer);
                }
            
                if(quality!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(quality,writer);
                }
            
                // A non-null map is written even when it has no entries, producing header byte 26,
                // which is (3 << 3) | 2, and an empty length-delimited body. A null map writes
                // nothing.
                if (baseattr != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem and EndSubItem frame what SyncMap.Write emits, so that its byte
                    // length becomes the length prefix that the String wire type requires.
                    SubItemToken _token_game_common__net_msg__AttrInfo = global::ProtoBuf.ProtoWriter.StartSubItem(baseattr, writer);
                    {
                     baseattr.Write(writer);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(_token_game_common__net_msg__AttrInfo, writer);
                }
            
                // Field 4 is framed in the same way, with header byte 34, which is (4 << 3) | 2.
                if (extendattr != null)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken _token_game_common__net_msg__AttrInfo0 = global::ProtoBuf.ProtoWriter.StartSubItem(extendattr, writer);
                    {
                     extendattr.Write(writer);
                    }
                    global::ProtoBuf.ProtoWriter.EndSubItem(_token_game_common__net_msg__AttrInfo0, writer);
                }
            
                if(score!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(score,writer);
                }
            
                if(bag_type!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(bag_type,writer);
                }
            
                if(bag_index!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(bag_index,writer);
                }
            
                if(model_id!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(model_id,writer);
                }
            
                if(ban_sale_time!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(ban_sale_time,writer);
                }
            
                if(suit_id!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(suit_id,writer);
                }
            
                if(item_id!=0)
                {
                      
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteUInt32(item_id,writer);
                }
            
        }
      
        
        /// <summary>
        /// Each ProtoMember number must match its case label in both read methods and its header
        /// number in Write, because those methods are hand-written and do not consult the
        /// attributes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uid;
        
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int quality;
        
        
        /// <summary>
        /// The map stays null until field 3 is first read, or until it is assigned directly. Write
        /// omits it while it is null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"baseattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncMap baseattr;
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"extendattr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SyncMap extendattr;
        
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int score;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bag_type;
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bag_index;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int model_id;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"ban_sale_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ban_sale_time;
        
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"suit_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint suit_id;
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint item_id;

        /// <summary>
        /// This holds the fields that no case handles, created lazily with MsgId. It stays null
        /// while every field received is one of 1 to 11.
        /// </summary>
        public XLua.LuaTable extend;

    }
}
