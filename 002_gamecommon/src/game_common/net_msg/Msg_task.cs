/*
 * Declares protobuf sync objects for task data: ProgressInfo with three ints, AcceptedTaskSync
 * with six ints, a map of ProgressInfo values and a string list, and two classes holding an
 * int-to-int map. Each derives from SyncObject and has two decode paths. Read fills the fields and
 * resets extend. SyncReadFromStream fills the same fields, records each decoded field name in
 * mUpdateFieldFlag and calls DispatchFieldUpdate once after the loop. Map fields are SyncMap
 * instances whose key and value callbacks are installed just before the map reads its sub-item;
 * the AcceptedTaskSync value callback nests ProgressInfo.Read. Write emits non-default fields in
 * ascending field-number order.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using ProtoBuf;
using ProtoBuf.Net;

        /// <summary>
        /// Registers ten message classes with MsgFactory; for each class defined below, the number
        /// matches the MsgId its constructor sets.
        /// </summary>
        public class Task_register
        {
            public static void Register()
            {
                                MsgFactory.RegCreator<ProgressInfo>(628444289);
                MsgFactory.RegCreator<AcceptedTaskSync>(2423280636);
                MsgFactory.RegCreator<FinishedTaskInfo>(320233454);
                MsgFactory.RegCreator<FinishedStoryInfo>(3743840507);
                MsgFactory.RegCreator<FinishedGuideInfo>(4059022631);
                MsgFactory.RegCreator<FinishedDirectInfo>(3779921689);
                MsgFactory.RegCreator<ExperienceReward>(2508371562);
                MsgFactory.RegCreator<TasksSyncData>(3500424947);
                MsgFactory.RegCreator<TasksSaveData>(3830487308);
                MsgFactory.RegCreator<NewbieList>(630538957);
            }
        }
        /// <summary>
        /// Three int fields; the one named num shares its name with the loop variable in both read
        /// methods.
        /// </summary>
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"ProgressInfo")]
        public class ProgressInfo : ProtoBuf.Net.SyncObject
        {
            public XLua.LuaTable extend = null;
            
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int id;
            [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"code", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int code;
            [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int num;

            public ProgressInfo()
            {
                MsgId = 628444289;
                                                            }
        
            /// <summary>
            /// Sync decode: unlike Read, it keeps extend from earlier calls and passes
            /// mUpdateFieldFlag to the Lua reader, so unknown fields are flagged alongside known
            /// ones.
            /// </summary>
            public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
            {
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                    switch(num)
                    {
                        case 1:
                            id = reader.ReadInt32();
                            // Each decoded field adds its name to mUpdateFieldFlag; a message
                            // carrying only fields 1 and 3 records "id" and "num".
                            mUpdateFieldFlag.Add("id");
                            break;
                        case 2:
                            code = reader.ReadInt32();
                            mUpdateFieldFlag.Add("code");
                            break;
                        case 3:
                            // The local loop variable num hides the field, so this.num is needed;
                            // a bare num would assign the local field number instead.
                            this.num = reader.ReadInt32();
                            mUpdateFieldFlag.Add("num");
                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num,mUpdateFieldFlag); break;
                    }
                }
                // Runs once after the whole message is decoded, never per field, so every flag
                // from this message is in mUpdateFieldFlag when it is called.
                DispatchFieldUpdate();
            }
        
            /// <summary>
            /// Plain decode: sets fields without touching mUpdateFieldFlag or calling
            /// DispatchFieldUpdate; AcceptedTaskSync uses this path for the ProgressInfo values in
            /// its map.
            /// </summary>
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                extend = null;
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                    switch(num)
                    {
                        case 1:
                            id = reader.ReadInt32();
                            break;
                        case 2:
                            code = reader.ReadInt32();
                            break;
                        case 3:
                            this.num = reader.ReadInt32();
                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                // Zero fields are skipped, so an all-zero ProgressInfo writes an
                                // empty body and decodes back to all zeros.
                                if( id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(id, writer);
                }
                if( code != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(code, writer);
                }
                // Write has no local named num, so num here is the field.
                if( num != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(num, writer);
                }
                            }
        
        }
        /// <summary>
        /// Six int fields, a SyncMap from int keys to ProgressInfo values in field 3, and a
        /// repeated string list in field 7.
        /// </summary>
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"AcceptedTaskSync")]
        public class AcceptedTaskSync : ProtoBuf.Net.SyncObject
        {
            public XLua.LuaTable extend = null;
            
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int task_id;
            [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accept_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int accept_time;
            /// <summary>
            /// Stays null until field 3 is first decoded; Write omits field 3 while it is null.
            /// </summary>
            [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"targetprocess", DataFormat = ProtoBuf.DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public SyncMap targetprocess;
            [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_other_submit", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int is_other_submit;
            [ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"is_lose", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int is_lose;
            [ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"task_owner", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
            [System.ComponentModel.DefaultValue(default(int))]
            public int task_owner;
            
            /// <summary>
            /// Written with one header per string; each decoded run of field 7 clears and refills
            /// it.
            /// </summary>
            [ProtoBuf.ProtoMember(7, Name=@"strparam", DataFormat = ProtoBuf.DataFormat.Default)]
            public System.Collections.Generic.List<string> strparam = new System.Collections.Generic.List<string>();

            public AcceptedTaskSync()
            {
                MsgId = 2423280636;
            }
        
            public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
            {
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     int fieldNumber;
                     switch(num)
                    {
                        case 1:
                            task_id = reader.ReadInt32();
                            mUpdateFieldFlag.Add("task_id");
                            break;
                        case 2:
                            accept_time = reader.ReadInt32();
                            mUpdateFieldFlag.Add("accept_time");
                            break;
                        case 3:
                                // An existing map is reused rather than replaced, so references
                                // already held to targetprocess stay attached to the updated map.
                                if (targetprocess == null )
                                                             targetprocess = new SyncMap();
                // Field 3 is length-delimited; StartSubItem confines reading to its bytes until
                // the matching EndSubItem below.
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Key callback: skips the entry's key header, reads the key as an int
                            // and boxes it to object for the map.
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                // Value callback: the map is handled as Dictionary<object, object>; a ProgressInfo
                // already under the key is reused, otherwise a new one is created, then the value
                // header is skipped, the nested sub-item is decoded with Read and the object is
                // stored back.
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                    // Seeds a null entry so the indexer read below cannot throw for a key not yet
                    // present.
                    if(!fastmap.ContainsKey(key))
                        fastmap[key] = null;
                        var value = fastmap[key] as ProgressInfo;
                        subReader.ReadFieldHeader();
                        var subToken_1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null )
                        value = new ProgressInfo();
                    // Uses Read, not SyncReadFromStream, so nested values add no field flags and
                    // their extend is reset on each decode.
                    value.Read(subReader);
                    fastmap[key] = value;
                ProtoBuf.ProtoReader.EndSubItem(subToken_1, subReader);
                };
                                // Both callbacks are set on the map before targetprocess.Read is
                                // called with the reader already confined to this sub-item.
                                targetprocess.SetReadKeyFun(readKeyFun);
                targetprocess.SetReadValueFun(readValueFun);
                        targetprocess.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                // One flag names the whole map; individual keys are not recorded.
                                mUpdateFieldFlag.Add("targetprocess");
                                            break;
                        case 4:
                            is_other_submit = reader.ReadInt32();
                            mUpdateFieldFlag.Add("is_other_submit");
                            break;
                        case 5:
                            is_lose = reader.ReadInt32();
                            mUpdateFieldFlag.Add("is_lose");
                            break;
                        case 6:
                            task_owner = reader.ReadInt32();
                            mUpdateFieldFlag.Add("task_owner");
                            break;
                        case 7:
                                                            // Keeps the field number so TryReadFieldHeader stops
                                                            // at the first header for a different field.
                                                            fieldNumber = reader.FieldNumber;
                            // Cleared before the run, so a run of "a", "b" replaces any earlier
                            // content with exactly those two strings.
                            strparam.Clear();
                            do
                                {
                                strparam.Add(reader.ReadString());
                            }while ( reader.TryReadFieldHeader(fieldNumber));
                            mUpdateFieldFlag.Add("strparam");
                            break;
                        default:
                            // Unknown fields go to the Lua reader together with mUpdateFieldFlag;
                            // extend is created only on the first one.
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num,mUpdateFieldFlag); break;
                    }
                }
                // Dispatch happens once, after every field in this message, including the map and
                // list, has been applied.
                DispatchFieldUpdate();
            }
        
            /// <summary>
            /// Same decoding as SyncReadFromStream, but without field flags or dispatch, and extend
            /// is cleared first.
            /// </summary>
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                extend = null;
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     int fieldNumber;
                     switch(num)
                    {
                        case 1:
                            task_id = reader.ReadInt32();
                            break;
                        case 2:
                            accept_time = reader.ReadInt32();
                            break;
                        case 3:
                                // As in the sync path, an existing map is kept and refilled
                                // through the callbacks.
                                if (targetprocess == null )
                                                             targetprocess = new SyncMap();
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                    // Without this seed, the indexer read on the next line would throw for a new
                    // key.
                    if(!fastmap.ContainsKey(key))
                        fastmap[key] = null;
                        var value = fastmap[key] as ProgressInfo;
                        subReader.ReadFieldHeader();
                        var subToken_1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null )
                        value = new ProgressInfo();
                    value.Read(subReader);
                    fastmap[key] = value;
                ProtoBuf.ProtoReader.EndSubItem(subToken_1, subReader);
                };
                                targetprocess.SetReadKeyFun(readKeyFun);
                targetprocess.SetReadValueFun(readValueFun);
                        targetprocess.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                            break;
                        case 4:
                            is_other_submit = reader.ReadInt32();
                            break;
                        case 5:
                            is_lose = reader.ReadInt32();
                            break;
                        case 6:
                            task_owner = reader.ReadInt32();
                            break;
                        case 7:
                                                            fieldNumber = reader.FieldNumber;
                            // Field 7 is cleared before its run, matching the sync path.
                            strparam.Clear();
                            do
                                {
                                strparam.Add(reader.ReadString());
                            }while ( reader.TryReadFieldHeader(fieldNumber));
                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            /// <summary>
            /// Writes fields 1 to 7 in order, skipping zero ints and a null map or list; a non-null
            /// map is written even when empty, while an empty list adds no bytes.
            /// </summary>
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                if( task_id != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
                }
                if( accept_time != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(accept_time, writer);
                }
                if( targetprocess != null)
                {
                // WireType.String is protobuf's length-delimited wire type, used here for the
                // nested map; StartSubItem and EndSubItem produce its length prefix.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(targetprocess,writer);
                targetprocess.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
                // The two flag-like ints follow the same rule: 0 is omitted and decodes back as 0.
                if( is_other_submit != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(is_other_submit, writer);
                }
                if( is_lose != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(is_lose, writer);
                }
                if( task_owner != default(int))
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
                    ProtoBuf.ProtoWriter.WriteInt32(task_owner, writer);
                }
                if(strparam != null)
                {
                    foreach( string strparam_item in strparam)
                    {
                        // Each string gets its own field-7 header; the list ["x", "y"] writes two
                        // header/value pairs.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
                        ProtoBuf.ProtoWriter.WriteString(strparam_item,writer);
                    }
                }
            }
        }
        /// <summary>
        /// One SyncMap from int keys to int values in field 1.
        /// </summary>
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"FinishedTaskInfo")]
        public class FinishedTaskInfo : ProtoBuf.Net.SyncObject
        {
            public XLua.LuaTable extend = null;
            
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"finishs", DataFormat = ProtoBuf.DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public SyncMap finishs;

            public FinishedTaskInfo()
            {
                MsgId = 320233454;
                                            }
        
            public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
            {
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     switch(num)
                    {
                        case 1:
                                // An existing map is reused, so holders of finishs see the
                                // refilled map.
                                if (finishs == null )
                                                             finishs = new SyncMap();
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Key callback: skips the key header and reads the key as an int boxed
                            // to object.
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                // Value callback: skips the value header and stores the int directly, overwriting
                // any value already under that key.
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        fastmap[key] = subReader.ReadInt32();
                };
                                finishs.SetReadKeyFun(readKeyFun);
                finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                            // Closes the field-1 sub-item so the outer loop resumes at the next
                            // top-level header.
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                // The whole map is flagged under the single name "finishs".
                                mUpdateFieldFlag.Add("finishs");
                                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num,mUpdateFieldFlag); break;
                    }
                }
                // Called once after the loop, as in the other sync objects.
                DispatchFieldUpdate();
            }
        
            /// <summary>
            /// Plain decode of finishs with no flags; extend is cleared first.
            /// </summary>
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                extend = null;
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     switch(num)
                    {
                        case 1:
                                if (finishs == null )
                                                             finishs = new SyncMap();
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        fastmap[key] = subReader.ReadInt32();
                };
                                finishs.SetReadKeyFun(readKeyFun);
                finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                // A null map writes nothing; a non-null map is written as a
                                // length-delimited field 1, even when empty.
                                if( finishs != null)
                {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(finishs,writer);
                finishs.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
            }
        }
        /// <summary>
        /// Same layout and decoding as FinishedTaskInfo: one int-to-int SyncMap in field 1,
        /// differing in class and MsgId.
        /// </summary>
        [System.Serializable, ProtoBuf.ProtoContract(Name=@"FinishedStoryInfo")]
        public class FinishedStoryInfo : ProtoBuf.Net.SyncObject
        {
            public XLua.LuaTable extend = null;
            
            [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"finishs", DataFormat = ProtoBuf.DataFormat.Default)]
            [System.ComponentModel.DefaultValue(null)]
            public SyncMap finishs;

            public FinishedStoryInfo()
            {
                MsgId = 3743840507;
                                            }
        
            public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
            {
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     switch(num)
                    {
                        case 1:
                                // The existing map is kept and refilled rather than replaced.
                                if (finishs == null )
                                                             finishs = new SyncMap();
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                // Value callback: reads the int value after its header and overwrites whatever was
                // stored under the key.
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        fastmap[key] = subReader.ReadInt32();
                };
                                finishs.SetReadKeyFun(readKeyFun);
                finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                // The whole map is flagged once under "finishs".
                                mUpdateFieldFlag.Add("finishs");
                                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.SyncReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num,mUpdateFieldFlag); break;
                    }
                }
                // Dispatch runs once after all fields in the message are applied.
                DispatchFieldUpdate();
            }
        
            public override void Read(ProtoBuf.ProtoReader reader)
            {
                // Read clears extend first, unlike SyncReadFromStream.
                extend = null;
                int num;
                
                while((num = reader.ReadFieldHeader()) > 0)
                {
                     ProtoBuf.SubItemToken subToken;
                     READKEY readKeyFun;
                     READVALUE readValueFun;
                     switch(num)
                    {
                        case 1:
                                if (finishs == null )
                                                             finishs = new SyncMap();
                subToken = ProtoBuf.ProtoReader.StartSubItem(reader);
                            readKeyFun = (subReader =>
                            {
                                subReader.ReadFieldHeader();
                                var key = subReader.ReadInt32();
                                return (object)key;
                    });
                    
                readValueFun = (map, key, subReader) =>
                {
                    var fastmap = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        fastmap[key] = subReader.ReadInt32();
                };
                                finishs.SetReadKeyFun(readKeyFun);
                finishs.SetReadValueFun(readValueFun);
                        finishs.Read(reader);
                            ProtoBuf.ProtoReader.EndSubItem(subToken, reader);
                                            break;
                        default:
                            var luaenv = LuaManager.Instance.LuaEnv;
                            if(extend == null)
                                extend = LuaProtoUtility.CreateLuaTable(luaenv.L,luaenv.translator,MsgId); 
                            LuaProtoUtility.ReadFieldItem(luaenv.L,reader,luaenv.translator,extend,MsgId,num); break;
                    }
                }
            }
        
            public override void Write(ProtoBuf.ProtoWriter writer)
            {
                                // A null finishs is omitted; otherwise the map is written as a
                                // length-delimited field 1 through its own Write.
                                if( finishs != null)
                {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoBuf.SubItemToken subToken = ProtoBuf.ProtoWriter.StartSubItem(finishs,writer);
                finishs.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subToken, writer);
                }
            }
        }
}
