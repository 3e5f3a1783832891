/*
 * Carries rune state as three integer-keyed maps of hole, buy and rune entries plus two integers,
 * with hand-written protobuf encoding. Each map travels as a length-delimited field. On read, a
 * SyncMap is created if needed, given delegates that decode an int key and a typed value, and then
 * reads the sub-item. SyncReadFromStream follows the same path as Read, but also records every
 * field name it sets and calls DispatchFieldUpdate once at the end. Unknown field ids go into the
 * Lua table extend through LuaProtoUtility.
 */
namespace game_common.net_msg
{
    [System.Serializable]
    [ProtoBuf.ProtoContract(Name = @"RuneSysData")]
    public class RuneSysData : ProtoBuf.Net.SyncObject
    {

        public RuneSysData()
        {
            // LuaProtoUtility receives this id when it handles unknown fields.
            MsgId = 2452596877;
        }

        /// <summary>
        /// Created only when an unknown field id arrives. Read clears it, but SyncReadFromStream
        /// keeps adding to the same table.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Int keys to RuneHoleData values. It stays null until first read or assigned, and Write
        /// leaves it out while null.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"runeholelist", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public SyncMap runeholelist;
        /// <summary>
        /// Int keys to RuneBuyData values, handled like runeholelist.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"runebuydata", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public SyncMap runebuydata;
        /// <summary>
        /// Int keys to RuneStruct values, handled like runeholelist.
        /// </summary>
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"runedatalist", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue((string)null)]
        public SyncMap runedatalist;
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"rune_score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rune_score = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"uid_record", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int uid_record = default(int);
        /// <summary>
        /// This method does not reset extend first, so unknown fields from successive updates
        /// accumulate in one Lua table.
        /// </summary>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {

            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        {
                            // StartSubItem limits the reader to the bytes of this map, so
                            // SyncMap.Read stops at its end. EndSubItem then returns to the outer
                            // message.
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing map is kept and read into, so every reference to it held
                            // elsewhere sees the same updated object.
                            if (runeholelist == null)
                            {
                                runeholelist = new SyncMap();
                            }
                            // Each entry key is a field of its own. Its header is consumed without
                            // checking the number, and the int32 after it is returned.
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                // Expects the map object to be a Dictionary<object, object>. Any
                                // other type makes mapObj null, and the ContainsKey call below
                                // then throws.
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                // Putting null in for a new key lets the indexer lookup below run
                                // without a missing-key exception; the null is replaced at the end
                                // of this delegate.
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                // An existing RuneHoleData is reused and read into in place. A new
                                // key, or an entry of another type, gives null here and gets a
                                // fresh instance.
                                var value = mapObj[key] as RuneHoleData;
                                // Consumes the value's field header. The value is itself a nested
                                // length-delimited message.
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneHoleData();
                                }
                                // The entry gets Read, not SyncReadFromStream, so only the name
                                // runeholelist is recorded for any change inside the map.
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            // Both delegates must be set before runeholelist.Read, because the map
                            // uses them to decode each entry.
                            runeholelist.SetReadKeyFun(readKey);
                            runeholelist.SetReadValueFun(readValue);
                            runeholelist.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            // Added only after the whole map and its sub-item are consumed.
                            mUpdateFieldFlag.Add("runeholelist");
                            break;
                        }
                    case 2:
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (runebuydata == null)
                            {
                                runebuydata = new SyncMap();
                            }
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                // RuneBuyData.Read resets the entry's extend and overwrites only
                                // buy_count and last_free_buy_time where the entry carries them.
                                var value = mapObj[key] as RuneBuyData;
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneBuyData();
                                }
                                // The RuneBuyData entry is read with Read, so it records no field
                                // names of its own.
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            runebuydata.SetReadKeyFun(readKey);
                            runebuydata.SetReadValueFun(readValue);
                            runebuydata.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            mUpdateFieldFlag.Add("runebuydata");
                            break;
                        }
                    case 3:
                        {
                            // Decoded the same way as field 1, but with RuneStruct values.
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (runedatalist == null)
                            {
                                runedatalist = new SyncMap();
                            }
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                var value = mapObj[key] as RuneStruct;
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneStruct();
                                }
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            runedatalist.SetReadKeyFun(readKey);
                            runedatalist.SetReadValueFun(readValue);
                            runedatalist.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            mUpdateFieldFlag.Add("runedatalist");
                            break;
                        }
                    // Plain varint scalars, assigned and flagged by field name.
                    case 4:
                        this.rune_score = reader.ReadInt32();
                        mUpdateFieldFlag.Add("rune_score");
                        break;
                    case 5:
                        this.uid_record = reader.ReadInt32();
                        mUpdateFieldFlag.Add("uid_record");
                        break;
                    // Unknown ids are passed with mUpdateFieldFlag, so LuaProtoUtility can flag
                    // them as well.
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId, mUpdateFieldFlag);
                        break;
                }
            }
            // One call after all fields are read, covering every name added to mUpdateFieldFlag
            // during this pass.
            DispatchFieldUpdate();
        }
        /// <summary>
        /// Decodes the same way as SyncReadFromStream, but records no field names and dispatches
        /// nothing. extend is reset first so earlier Lua fields do not carry over.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {

            extend = null;
            int fieldId;
            while ((fieldId = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldId)
                {
                    case 1:
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (runeholelist == null)
                            {
                                runeholelist = new SyncMap();
                            }
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                var value = mapObj[key] as RuneHoleData;
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneHoleData();
                                }
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            runeholelist.SetReadKeyFun(readKey);
                            runeholelist.SetReadValueFun(readValue);
                            // Maps are created only when null, so reading into an existing
                            // instance reuses the map and its entry objects.
                            runeholelist.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            break;
                        }
                    case 2:
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (runebuydata == null)
                            {
                                runebuydata = new SyncMap();
                            }
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                var value = mapObj[key] as RuneBuyData;
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneBuyData();
                                }
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            runebuydata.SetReadKeyFun(readKey);
                            runebuydata.SetReadValueFun(readValue);
                            runebuydata.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            break;
                        }
                    case 3:
                        {
                            var subItem = ProtoBuf.ProtoReader.StartSubItem(reader);
                            if (runedatalist == null)
                            {
                                runedatalist = new SyncMap();
                            }
                            READKEY readKey = delegate (ProtoBuf.ProtoReader subReader)
                            {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                            };
                            READVALUE readValue = delegate (object map, object key, ProtoBuf.ProtoReader subReader)
                            {
                                var mapObj = map as System.Collections.Generic.Dictionary<object, object>;
                                if (!mapObj.ContainsKey(key))
                                {
                                    mapObj[key] = null;
                                }
                                var value = mapObj[key] as RuneStruct;
                                subReader.ReadFieldHeader();
                                var mapSubItem = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                if (value == null)
                                {
                                    value = new RuneStruct();
                                }
                                value.Read(subReader);
                                mapObj[key] = value;
                                ProtoBuf.ProtoReader.EndSubItem(mapSubItem, subReader);
                            };
                            runedatalist.SetReadKeyFun(readKey);
                            runedatalist.SetReadValueFun(readValue);
                            runedatalist.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
                            break;
                        }
                    case 4:
                        this.rune_score = reader.ReadInt32();
                        break;
                    case 5:
                        this.uid_record = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        // ReadFieldItem, unlike SyncReadFieldItem, gets no update set.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, fieldId);
                        break;
                }
            }
        }

        /// <summary>
        /// Fields are written in order 1 to 5. A null map is left out entirely, but a non-null map
        /// always writes its header and sub-item even when it holds no entries.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (this.runeholelist != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                // StartSubItem reserves the length prefix for the map, and EndSubItem fills it in
                // once SyncMap.Write has emitted the entries.
                ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(this.runeholelist, writer);
                this.runeholelist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            if (this.runebuydata != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(this.runebuydata, writer);
                this.runebuydata.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            if (this.runedatalist != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken subItem = ProtoBuf.ProtoWriter.StartSubItem(this.runedatalist, writer);
                this.runedatalist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem, writer);
            }
            // Zero scalars are not written. For example, rune_score 120 with uid_record 0 writes
            // only field 4.
            if (this.rune_score != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.rune_score, writer);
            }
            if (this.uid_record != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.uid_record, writer);
            }
        }
    }
}
