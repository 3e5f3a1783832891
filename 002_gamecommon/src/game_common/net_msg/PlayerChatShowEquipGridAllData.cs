/*
 * A protobuf message that carries a map of equipment grid entries (griditem, field 1) and one
 * shown entry (show_item, field 2); any other field numbers are decoded into a Lua table through
 * LuaProtoUtility. It has two decoding paths over the same wire layout. Read decodes without
 * reporting anything. SyncReadFromStream also records the name of each field it touches in
 * mUpdateFieldFlag and calls DispatchFieldUpdate once the message ends. Map values are always
 * decoded with Read on both paths, whereas on the sync path show_item uses its own
 * SyncReadFromStream. Write emits only the two known fields, each as a sub-message, and skips null
 * ones.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using XLua;

namespace game_common.net_msg
{

    // PlayerChatShowEquipGridAllData
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"PlayerChatShowEquipGridAllData")]
    public class PlayerChatShowEquipGridAllData : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Holds fields numbered other than 1 and 2, decoded into a Lua table. It stays null until
        /// such a field arrives. Read resets it to null first, while SyncReadFromStream keeps the
        /// existing table and adds to it.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// MsgId is passed to every LuaProtoUtility call below, so it must be set before any
        /// decoding.
        /// </summary>
        public PlayerChatShowEquipGridAllData()
        {
            MsgId = 1784461968;
        }

        /// <summary>
        /// Incremental decode: reads field headers until ReadFieldHeader returns 0 at the end of
        /// the message. Only the fields that are present are updated; absent fields keep their
        /// current values.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {    
                            case (int)1:
                            {
                                // Field 1 is a length-delimited map. StartSubItem scopes the
                                // reader to it, and the EndSubItem below must pair with it so the
                                // outer loop resumes after the map's bytes.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // An existing map instance is kept and read into; a new one is
                                // created only when griditem is null.
                                if (griditem == null)
                                {
                                    griditem = new SyncMap();
                                }

                                // Each map entry is its own sub-message. The key reader skips the
                                // key's field header and reads the key as a 32-bit integer.
                                READKEY ReadKeyFun = (ProtoBuf.ProtoReader subReader) =>
                                {
                                    subReader.ReadFieldHeader();
                                    return subReader.ReadInt32();
                                };

                                READVALUE ReadValueFun = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                                {
                                    Dictionary<object, object> dict = map as Dictionary<object, object>;
                                    // The null placeholder lets the next line read dict[key],
                                    // because the Dictionary indexer throws for a missing key. A
                                    // key that is already present keeps its
                                    // PlayerEquipGridAllData, which is then read into in place.
                                    if (!dict.ContainsKey(key))
                                        dict[key] = null;
                                    PlayerEquipGridAllData value = dict[key] as PlayerEquipGridAllData;
                                    subReader.ReadFieldHeader();
                                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                    if (value == null)
                                    {
                                        value = new PlayerEquipGridAllData();
                                    }

                                    value.Read(subReader);
                                    dict[key] = value;
                                    ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
                                    return;
                                    
                                };
                        
                                // A fresh pair of key and value readers is installed each time
                                // field 1 occurs, before griditem.Read.
                                griditem.SetReadKeyFun(ReadKeyFun);
                                griditem.SetReadValueFun(ReadValueFun);

                                griditem.Read(reader);

                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                // Records the field by its member name; Read has no such line, and
                                // that is the difference between the two paths.
                                mUpdateFieldFlag.Add("griditem");
                                break;
                            }
                                    
                            case (int)2:
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                if (show_item == null)
                                {
                                    show_item = new PlayerEquipGridAllData();
                                }

                                // Uses the nested sync decode, so show_item's own decoding goes
                                // through its sync path, unlike map values, which use plain Read.
                                show_item.SyncReadFromStream(reader);

                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                mUpdateFieldFlag.Add("show_item");
                                break;
                            }
                        // Any other field number goes to Lua: the table is created when first
                        // needed, and LuaProtoUtility reads the field into it, also receiving
                        // mUpdateFieldFlag.
                        default:
                                LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                                if(extend == null)
                                {
                                    extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                                }
                            
                                LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber, mUpdateFieldFlag);
                                break;
                }
            }

            // Called once, after the loop ends, so it runs only after every field in the message
            // has been decoded.
            DispatchFieldUpdate();
        }
            
        /// <summary>
        /// Full decode with the same field handling as SyncReadFromStream, but it records no flags
        /// and dispatches nothing; show_item is read with Read here.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                         
                            case (int)1:
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                if (griditem == null)
                                {
                                    griditem = new SyncMap();
                                }

                                READKEY ReadKeyFun = (ProtoBuf.ProtoReader subReader) =>
                                {
                                    subReader.ReadFieldHeader();
                                    return subReader.ReadInt32();
                                };

                                READVALUE ReadValueFun = (object map, object key, ProtoBuf.ProtoReader subReader) =>
                                {
                                    Dictionary<object, object> dict = map as Dictionary<object, object>;
                                    if (!dict.ContainsKey(key))
                                        dict[key] = null;
                                    PlayerEquipGridAllData value = dict[key] as PlayerEquipGridAllData;
                                    subReader.ReadFieldHeader();
                                    ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                    if (value == null)
                                    {
                                        value = new PlayerEquipGridAllData();
                                    }

                                    value.Read(subReader);
                                    dict[key] = value;
                                    ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
                                    return;
                                    
                                };
                        
                                griditem.SetReadKeyFun(ReadKeyFun);
                                griditem.SetReadValueFun(ReadValueFun);

                                griditem.Read(reader);

                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                break;
                            }
                                    
                            case (int)2:
                            {
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                if (show_item == null)
                                {
                                    show_item = new PlayerEquipGridAllData();
                                }

                                show_item.Read(reader);

                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                                break;
                            }
                        default:
                                LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                                if(extend == null)
                                {
                                    extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                                }
                            
                                LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                                break;
                }
            }
        }

        /// <summary>
        /// Writes field 1 and then field 2, each with a String (length-delimited) wire type inside
        /// a sub-item token. A null field is omitted entirely, and extend is not written by this
        /// method.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if(null != griditem)
            {            
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);                         
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(griditem, writer);
                    griditem.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if(null != show_item)
            {            
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);                         
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(show_item, writer);
                    show_item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }



		// griditem
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"griditem", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public SyncMap griditem;

		// show_item
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"show_item", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(null)]
        public PlayerEquipGridAllData show_item;

    }
}

#pragma warning restore 1591
