/*
 * Holds a player's wing state as a protobuf message that can be decoded in two ways. Read decodes
 * a whole message and starts with an empty Lua side table. SyncReadFromStream applies an update on
 * top of the current values, adds the name of each field it sets to mUpdateFieldFlag, and calls
 * DispatchFieldUpdate once after the last field. Both readers pass unknown field numbers to
 * LuaProtoUtility, which stores them in the extend table. Write emits only fields that differ from
 * their defaults, and writes nested objects and maps as length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
using XLua;

/** 
* @brief Generate By tdata_for_csharp.proto
*/
namespace game_common.net_msg
{
    /**
    * @brief 翅膀
    */
    [Serializable, ProtoContract(Name = @"WingData")]
    public class WingData : ProtoBuf.Net.SyncObject {
        /// <summary>
        /// Receives field numbers this class does not declare. It is created on the first such
        /// field and stays null when none arrive.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Nested record, read and written as a sub-item. Both readers reuse an existing instance
        /// instead of replacing it.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"wing_data", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public WingStruct wing_data = null;
        /// <summary>
        /// Map whose keys and values are both int32. Its key and value reader functions are
        /// installed just before each read.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"wingskills", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SyncMap wingskills = null;
        /// <summary>
        /// Signed varint. The default 0 is never written.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"wing_score", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(int))]
        public int wing_score = 0;
        [ProtoMember(4, IsRequired = false, Name = @"itemusetimes", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public SyncMap itemusetimes = null;
        /// <summary>
        /// 翅膀是否隐藏
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"is_hide", DataFormat = DataFormat.Default)]
        [DefaultValue(default(bool))]
        public bool is_hide = false;
        public WingData() {
            // Fixed id for this message type. It is also passed to LuaProtoUtility with every
            // unknown field.
            this.MsgId = 4274761891;
        }
        /// <summary>
        /// Fields missing from the stream keep their current values. extend is not cleared here, so
        /// unknown fields from earlier updates remain in it.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader){
            int field;
            // ReadFieldHeader returns 0 at the end of the current message or sub-item, and that
            // ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    {
                        // The token limits the reader to the nested message. EndSubItem must
                        // follow so the outer loop continues right after the sub-item.
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
// Reuses the existing object so that fields this update leaves out keep their old values.
if (this.wing_data == null){
    this.wing_data = new WingStruct();
};this.wing_data.SyncReadFromStream(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    // Only the name is recorded here. All collected names are dispatched together
                    // after the loop.
                    mUpdateFieldFlag.Add(@"wing_data");
                    break;
case 2:
                    {
                        // The reader functions are rebuilt on every read. Each one skips one field
                        // header and reads an int32, so an entry with key 3 and value 7 ends up as
                        // map[3] = 7.
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
if (this.wingskills == null){
    this.wingskills = new SyncMap();
};READKEY READ__KEY__Fun = (ProtoReader subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
// The value is stored under the key returned by the key reader, which replaces any existing entry
// with that key.
READVALUE READ__VALUE__Fun = (object map, object key, ProtoReader subReader) => {
                        Dictionary<object, object> READ__MAP__ = map as Dictionary<object, object>;
subReader.ReadFieldHeader();READ__MAP__[key]=subReader.ReadInt32();
                    };
// Both functions must be set before this map's Read call, which uses them for every entry.
this.wingskills.SetReadKeyFun(READ__KEY__Fun);
this.wingskills.SetReadValueFun(READ__VALUE__Fun);
this.wingskills.Read(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    mUpdateFieldFlag.Add(@"wingskills");
                    break;
case 3:
                    this.wing_score = reader.ReadInt32();
                    
                    mUpdateFieldFlag.Add(@"wing_score");
                    break;
case 4:
                    {
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
if (this.itemusetimes == null){
    this.itemusetimes = new SyncMap();
};READKEY READ__KEY__Fun = (ProtoReader subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
READVALUE READ__VALUE__Fun = (object map, object key, ProtoReader subReader) => {
                        Dictionary<object, object> READ__MAP__ = map as Dictionary<object, object>;
subReader.ReadFieldHeader();READ__MAP__[key]=subReader.ReadInt32();
                    };
this.itemusetimes.SetReadKeyFun(READ__KEY__Fun);
this.itemusetimes.SetReadValueFun(READ__VALUE__Fun);
this.itemusetimes.Read(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    mUpdateFieldFlag.Add(@"itemusetimes");
                    break;
case 5:
                    this.is_hide = reader.ReadBoolean();
                    
                    mUpdateFieldFlag.Add(@"is_hide");
                    break;
                // Any field number not handled above goes to Lua. The table is created at most
                // once per object.
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        // Unlike ReadFieldItem in Read, this call also receives mUpdateFieldFlag.
                        LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field, this.mUpdateFieldFlag);
                    }
                    
                    break;
                }
            }
            
            // Called once, after every field in this pass has been applied and flagged.
            DispatchFieldUpdate();
        }
        /// <summary>
        /// Full decode. It resets extend so the table holds only this message's unknown fields,
        /// records no update flags and dispatches nothing.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader){
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                case 1:
                    {
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
if (this.wing_data == null){
    this.wing_data = new WingStruct();
};this.wing_data.Read(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    break;
case 2:
                    {
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
if (this.wingskills == null){
    this.wingskills = new SyncMap();
};READKEY READ__KEY__Fun = (ProtoReader subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
READVALUE READ__VALUE__Fun = (object map, object key, ProtoReader subReader) => {
                        Dictionary<object, object> READ__MAP__ = map as Dictionary<object, object>;
subReader.ReadFieldHeader();READ__MAP__[key]=subReader.ReadInt32();
                    };
this.wingskills.SetReadKeyFun(READ__KEY__Fun);
this.wingskills.SetReadValueFun(READ__VALUE__Fun);
this.wingskills.Read(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    break;
case 3:
                    this.wing_score = reader.ReadInt32();
                    
                    break;
case 4:
                    {
                        SubItemToken READ__SUBITEM__TOKEN = ProtoReader.StartSubItem(reader);
if (this.itemusetimes == null){
    this.itemusetimes = new SyncMap();
};READKEY READ__KEY__Fun = (ProtoReader subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
READVALUE READ__VALUE__Fun = (object map, object key, ProtoReader subReader) => {
                        Dictionary<object, object> READ__MAP__ = map as Dictionary<object, object>;
subReader.ReadFieldHeader();READ__MAP__[key]=subReader.ReadInt32();
                    };
this.itemusetimes.SetReadKeyFun(READ__KEY__Fun);
this.itemusetimes.SetReadValueFun(READ__VALUE__Fun);
this.itemusetimes.Read(reader);
                        ProtoReader.EndSubItem(READ__SUBITEM__TOKEN, reader);
                    }
                    
                    break;
case 5:
                    this.is_hide = reader.ReadBoolean();
                    
                    break;
                default:
                    {
                        LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L,reader, luaenv.translator, extend, this.MsgId, field);
                    }
                    
                    break;
                }
            }
            
        }

        /// <summary>
        /// Null, 0 and false are skipped. A reader therefore sees such a field as absent and leaves
        /// its own value unchanged.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer){
            if(this.wing_data != null)
            {
                {
                    // WireType.String marks a length-delimited payload. StartSubItem and
                    // EndSubItem place the length around the nested bytes.
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken SUBITEMTOKEN = ProtoWriter.StartSubItem(this.wing_data, writer);
this.wing_data.Write(writer);
                    ProtoWriter.EndSubItem(SUBITEMTOKEN, writer);
                }
                
            }
if(this.wingskills != null)
            {
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken SUBITEMTOKEN = ProtoWriter.StartSubItem(this.wingskills, writer);
this.wingskills.Write(writer);
                    ProtoWriter.EndSubItem(SUBITEMTOKEN, writer);
                }
                
            }
// A score of 0 writes nothing. A score of 5 is written as field 3 with the varint 5.
if(this.wing_score != 0)
            {
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(this.wing_score, writer);
                }
                
            }
if(this.itemusetimes != null)
            {
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken SUBITEMTOKEN = ProtoWriter.StartSubItem(this.itemusetimes, writer);
this.itemusetimes.Write(writer);
                    ProtoWriter.EndSubItem(SUBITEMTOKEN, writer);
                }
                
            }
if(this.is_hide != false)
            {
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                    ProtoWriter.WriteBoolean(this.is_hide, writer);
                }
                
            }
}

    }
}
