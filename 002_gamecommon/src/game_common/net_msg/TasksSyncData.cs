/*
 * Decodes and encodes a protobuf message of task state: the tasks, treasuremaptasks and exprewards
 * maps, four nested records of finished items, and a group of int32 counters and flags.
 * SyncReadFromStream and Read walk the same field numbers 1 to 17 and merge what they decode into
 * the existing objects. SyncReadFromStream also adds each decoded field's name to mUpdateFieldFlag
 * and calls DispatchFieldUpdate once at the end, while Read does neither. Any field number outside
 * 1 to 17 is passed to LuaProtoUtility and kept in the Lua table extend, keyed by MsgId. Write
 * emits a field only when its reference is non-null or its int differs from its declared default.
 */
#pragma warning disable CS1591, CS0612, CS3021


namespace game_common.net_msg
{

  /// <summary>
  /// The numbers in these ProtoMember attributes are the same numbers used by the case labels in
  /// both read methods and by the field headers in Write. Renumbering a field means changing it in
  /// all three places, or reads will send it to the default branch.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TasksSyncData")]
    public class TasksSyncData : ProtoBuf.Net.SyncObject
    {
        /// <summary>
        /// Holds fields whose numbers have no case label. It is created on first need in the
        /// default branch of either read method. Read sets it to null before decoding, so unknown
        /// fields from an earlier Read do not carry over. SyncReadFromStream keeps it and adds to
        /// it. Write never emits it.
        /// </summary>
        public XLua.LuaTable extend;

        //字段id:1
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncMap))]
        public SyncMap tasks;

        /// <summary>
        /// Static, so every instance shares one key/value handler pair for the tasks map. Each
        /// stays null until the first decode of field 1 by either read method assigns it.
        /// </summary>
        private static READKEY keyReadHandler1 = null;
        private static READVALUE valueReadHandler1 = null;
        //字段id:2
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"finish_tasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FinishedTaskInfo))]
        public FinishedTaskInfo finish_tasks;

        //字段id:3
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"daily_task_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(1)]
        public int daily_task_ring = 1;
        //字段id:4
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"finish_storys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FinishedStoryInfo))]
        public FinishedStoryInfo finish_storys;

        //字段id:5
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"finish_guides", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FinishedGuideInfo))]
        public FinishedGuideInfo finish_guides;

        //字段id:6
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"finish_directs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(FinishedDirectInfo))]
        public FinishedDirectInfo finish_directs;

        //字段id:7
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"treasuremaptasks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncMap))]
        public SyncMap treasuremaptasks;

        /// <summary>
        /// Shared handler pair for the treasuremaptasks map (field 7), set on first use like the
        /// pair above. Its value handler stores a plain int rather than a nested message.
        /// </summary>
        private static READKEY keyReadHandler3 = null;
        private static READVALUE valueReadHandler3 = null;
        //字段id:8
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"catchghost_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int catchghost_ring;

        //字段id:9
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"catchghost_employtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int catchghost_employtimes;

        //字段id:10
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"daily_catchghost_first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int daily_catchghost_first;

        //字段id:11
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"week_task_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(1)]
        public int week_task_ring = 1;
        //字段id:12
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"week_task_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int week_task_flag;

        //字段id:13
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"guild_reward_ring", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_reward_ring;

        //字段id:14
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"exprewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(SyncMap))]
        public SyncMap exprewards;

        /// <summary>
        /// Shared handler pair for the exprewards map (field 14). Its value handler merges into
        /// ExperienceReward objects already stored under the same key.
        /// </summary>
        private static READKEY keyReadHandler4 = null;
        private static READVALUE valueReadHandler4 = null;
        //字段id:15
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"expctime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int expctime;

        //字段id:16
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"isexpwing", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int isexpwing;

        //字段id:17
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"exprewardtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exprewardtime;

        /// <summary>
        /// Sets MsgId. The default branches of both read methods pass MsgId to LuaProtoUtility when
        /// they create extend and when they decode an unknown field into it.
        /// </summary>
        public TasksSyncData()
      {
        MsgId = 3500424947;
      }

      /// <summary>
      /// Merges a stream into this object and reports what changed. A field absent from the stream
      /// keeps its previous value. Each field that is present is decoded and its name added to
      /// mUpdateFieldFlag. The loop stops when ReadFieldHeader returns 0 or less.
      /// </summary>
      public override void SyncReadFromStream(global::ProtoBuf.ProtoReader reader)
      {
        var field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {

          // Field numbers 1, 2, 4, 5, 6, 7 and 14 are length-delimited nested messages, and the
          // rest are varint int32 values. Any other number falls to the default branch.
          switch (field)
        {
            case 1:
      {
                // The token from StartSubItem limits the reader to this map's bytes, so tasks.Read
                // stops at the end of the entry. EndSubItem must be called with the same token
                // before the next field header is read.
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The existing SyncMap is only created when missing, never replaced, so the same
                // map object persists across reads.
                if (null == this.tasks)
                {
                  this.tasks = new SyncMap(); 
                }
                // The handler is built once and then reused by every later decode of field 1 on
                // any instance, through either read method.
                if (keyReadHandler1 == null) 
                {
                  keyReadHandler1 = (subReader) => 
                  {
                    // The field header is read only to advance the reader and its number is
                    // ignored. The key is taken to be the first field of the entry and is decoded
                    // as an int32.
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler1 == null) 
                {
                  valueReadHandler1 = (map, key, subReader) => 
                  {
                    // The map argument is treated as a Dictionary<object, object> whose keys are
                    // the boxed int32 values returned by keyReadHandler1.
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    // A null placeholder is inserted for a new key so that the indexer read below
                    // does not throw KeyNotFoundException.
                    if (!dict.ContainsKey(key)) 
                    {
                      dict[key] = null;
                    }
                    // If an AcceptedTaskSync is already stored under the key, it is reused so
                    // value.Read merges into it. For example, if key 101 already holds a task, an
                    // entry for 101 that carries only some fields updates just those fields.
                    var value = dict[key] as net_msg.AcceptedTaskSync;
                    int fieldNumber = subReader.ReadFieldHeader();
                    // The value is itself a length-delimited message, so a second, nested sub-item
                    // is opened inside the entry's sub-item.
                    var subSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null) 
                    {
                      value = new net_msg.AcceptedTaskSync();
                    }
                    // Entries are decoded with Read, not SyncReadFromStream, so changes inside a
                    // map value are not recorded field by field. Only the map's own name is
                    // flagged.
                    value.Read(subReader);
                    // Writing the value back is needed when a new AcceptedTaskSync was just
                    // created. For a reused object it stores the same reference again.
                    dict[key] = value;
                    global::ProtoBuf.ProtoReader.EndSubItem(subSubItemToken, subReader);
	
                  };
                }
                // Handlers are installed on every decode, before tasks.Read, which calls them for
                // each map entry.
                this.tasks.SetReadKeyFun(keyReadHandler1);
                this.tasks.SetReadValueFun(valueReadHandler1);
                this.tasks.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                // "tasks" is added each time field 1 appears in the stream, whether or not any
                // entry actually changed.
                mUpdateFieldFlag.Add("tasks");
            }
            break;

            case 2:
      {
                    var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (null == this.finish_tasks)
                    {
                      this.finish_tasks = new FinishedTaskInfo();
                    }
                    // The nested record is read through its own SyncReadFromStream, so its sync
                    // path runs instead of plain Read. Read below uses Read for the same field.
                    this.finish_tasks.SyncReadFromStream(reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                    mUpdateFieldFlag.Add("finish_tasks");
            }
            break;

            case 3:
            {

                // Varint int32. Once decoded, the value overwrites the initializer value of 1.
                this.daily_task_ring = reader.ReadInt32();
                mUpdateFieldFlag.Add("daily_task_ring");
          }
          break;
          case 4:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_storys)
                {
                  this.finish_storys = new FinishedStoryInfo();
                }
                this.finish_storys.SyncReadFromStream(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                mUpdateFieldFlag.Add("finish_storys");
            }
            break;

            case 5:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_guides)
                {
                  this.finish_guides = new FinishedGuideInfo();
                }
                this.finish_guides.SyncReadFromStream(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                mUpdateFieldFlag.Add("finish_guides");
            }
            break;

            case 6:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_directs)
                {
                  this.finish_directs = new FinishedDirectInfo();
                }
                this.finish_directs.SyncReadFromStream(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                mUpdateFieldFlag.Add("finish_directs");
            }
            break;

            case 7:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.treasuremaptasks)
                {
                  this.treasuremaptasks = new SyncMap(); 
                }
                if (keyReadHandler3 == null) 
                {
                  keyReadHandler3 = (subReader) => 
                  {
                    // Same key format as for tasks: the header is skipped and the key is an int32.
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler3 == null) 
                {
                  valueReadHandler3 = (map, key, subReader) => 
                  {
                    // No ContainsKey check is needed here because nothing is merged. Each entry's
                    // int32 value simply replaces whatever was stored under that key.
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    int fieldNumber = subReader.ReadFieldHeader();
                    dict[key] = subReader.ReadInt32();
	
                  };
                }
                this.treasuremaptasks.SetReadKeyFun(keyReadHandler3);
                this.treasuremaptasks.SetReadValueFun(valueReadHandler3);
                this.treasuremaptasks.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                mUpdateFieldFlag.Add("treasuremaptasks");
            }
            break;

            case 8:
            {

                // The remaining scalar cases each read one int32, assign it and flag the field's
                // name.
                this.catchghost_ring = reader.ReadInt32();
                mUpdateFieldFlag.Add("catchghost_ring");
          }
          break;
          case 9:
            {

                this.catchghost_employtimes = reader.ReadInt32();
                mUpdateFieldFlag.Add("catchghost_employtimes");
          }
          break;
          case 10:
            {

                this.daily_catchghost_first = reader.ReadInt32();
                mUpdateFieldFlag.Add("daily_catchghost_first");
          }
          break;
          case 11:
            {

                this.week_task_ring = reader.ReadInt32();
                mUpdateFieldFlag.Add("week_task_ring");
          }
          break;
          case 12:
            {

                this.week_task_flag = reader.ReadInt32();
                mUpdateFieldFlag.Add("week_task_flag");
          }
          break;
          case 13:
            {

                this.guild_reward_ring = reader.ReadInt32();
                mUpdateFieldFlag.Add("guild_reward_ring");
          }
          break;
          case 14:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.exprewards)
                {
                  this.exprewards = new SyncMap(); 
                }
                if (keyReadHandler4 == null) 
                {
                  keyReadHandler4 = (subReader) => 
                  {
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler4 == null) 
                {
                  valueReadHandler4 = (map, key, subReader) => 
                  {
                    // Same merge pattern as the tasks value handler, but the stored objects are
                    // ExperienceReward.
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    if (!dict.ContainsKey(key)) 
                    {
                      dict[key] = null;
                    }
                    // An existing ExperienceReward under this key is reused so a partial entry
                    // updates it in place. A missing or null entry gets a new object.
                    var value = dict[key] as net_msg.ExperienceReward;
                    int fieldNumber = subReader.ReadFieldHeader();
                    var subSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null) 
                    {
                      value = new net_msg.ExperienceReward();
                    }
                    value.Read(subReader);
                    dict[key] = value;
                    global::ProtoBuf.ProtoReader.EndSubItem(subSubItemToken, subReader);
	
                  };
                }
                this.exprewards.SetReadKeyFun(keyReadHandler4);
                this.exprewards.SetReadValueFun(valueReadHandler4);
                // Decodes all entries of field 14 using the two handlers just installed.
                this.exprewards.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
                mUpdateFieldFlag.Add("exprewards");
            }
            break;

            case 15:
            {

                this.expctime = reader.ReadInt32();
                mUpdateFieldFlag.Add("expctime");
          }
          break;
          case 16:
            {

                this.isexpwing = reader.ReadInt32();
                mUpdateFieldFlag.Add("isexpwing");
          }
          break;
          case 17:
            {

                this.exprewardtime = reader.ReadInt32();
                mUpdateFieldFlag.Add("exprewardtime");
          }
          break;
          default:
            {
	          // The Lua environment is fetched only when an unknown field number is seen.
	          var lua = LuaManager.Instance.LuaEnv;
              // The Lua table is created the first time an unknown field appears on this object.
              // Later unknown fields are added to the same table.
              if(extend == null) {
                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              }
		// Unlike ReadFieldItem in Read, SyncReadFieldItem also receives mUpdateFieldFlag along
		// with the field number and MsgId.
		LuaProtoUtility.SyncReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field, mUpdateFieldFlag);
            }
          break;
          }

        }
        // Called once after the whole message has been consumed, not per field. It also runs when
        // the stream held no fields.
        DispatchFieldUpdate();
      }

      /// <summary>
      /// Decodes the same fields as SyncReadFromStream, merging into existing objects, but records
      /// no names in mUpdateFieldFlag and does not call DispatchFieldUpdate.
      /// </summary>
      public override void Read(global::ProtoBuf.ProtoReader reader)
      {
          // Clearing extend first means the only unknown fields it holds afterwards are those from
          // this stream.
          extend = null;
        var field = 0;
        while ((field = reader.ReadFieldHeader()) > 0)
        {

          switch (field)
        {
            case 1:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.tasks)
                {
                  this.tasks = new SyncMap(); 
                }
                // Builds the same shared handler pair as SyncReadFromStream if that path has not
                // built it yet. Whichever path runs first creates it.
                if (keyReadHandler1 == null) 
                {
                  keyReadHandler1 = (subReader) => 
                  {
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler1 == null) 
                {
                  valueReadHandler1 = (map, key, subReader) => 
                  {
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    if (!dict.ContainsKey(key)) 
                    {
                      dict[key] = null;
                    }
                    var value = dict[key] as net_msg.AcceptedTaskSync;
                    int fieldNumber = subReader.ReadFieldHeader();
                    var subSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null) 
                    {
                      value = new net_msg.AcceptedTaskSync();
                    }
                    value.Read(subReader);
                    dict[key] = value;
                    global::ProtoBuf.ProtoReader.EndSubItem(subSubItemToken, subReader);
	
                  };
                }
                this.tasks.SetReadKeyFun(keyReadHandler1);
                this.tasks.SetReadValueFun(valueReadHandler1);
                // Same map decode as the sync path. Nothing is flagged.
                this.tasks.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 2:
      {
                    var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (null == this.finish_tasks)
                    {
                      this.finish_tasks = new FinishedTaskInfo();
                    }
                    // Nested finished-task data is read with plain Read, matching this method's
                    // no-notification behaviour.
                    this.finish_tasks.Read(reader);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 3:
            {

                // Varint int32, with no change flag.
                this.daily_task_ring = reader.ReadInt32();
          }
          break;
          case 4:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_storys)
                {
                  this.finish_storys = new FinishedStoryInfo();
                }
                this.finish_storys.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 5:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_guides)
                {
                  this.finish_guides = new FinishedGuideInfo();
                }
                this.finish_guides.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 6:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.finish_directs)
                {
                  this.finish_directs = new FinishedDirectInfo();
                }
                this.finish_directs.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 7:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.treasuremaptasks)
                {
                  this.treasuremaptasks = new SyncMap(); 
                }
                if (keyReadHandler3 == null) 
                {
                  keyReadHandler3 = (subReader) => 
                  {
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler3 == null) 
                {
                  valueReadHandler3 = (map, key, subReader) => 
                  {
                    // Same int-valued handler as the sync path. Each entry's value overwrites the
                    // stored one.
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    int fieldNumber = subReader.ReadFieldHeader();
                    dict[key] = subReader.ReadInt32();
	
                  };
                }
                this.treasuremaptasks.SetReadKeyFun(keyReadHandler3);
                this.treasuremaptasks.SetReadValueFun(valueReadHandler3);
                this.treasuremaptasks.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 8:
            {

                this.catchghost_ring = reader.ReadInt32();
          }
          break;
          case 9:
            {

                this.catchghost_employtimes = reader.ReadInt32();
          }
          break;
          case 10:
            {

                this.daily_catchghost_first = reader.ReadInt32();
          }
          break;
          case 11:
            {

                this.week_task_ring = reader.ReadInt32();
          }
          break;
          case 12:
            {

                this.week_task_flag = reader.ReadInt32();
          }
          break;
          case 13:
            {

                this.guild_reward_ring = reader.ReadInt32();
          }
          break;
          case 14:
      {
                var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                if (null == this.exprewards)
                {
                  this.exprewards = new SyncMap(); 
                }
                if (keyReadHandler4 == null) 
                {
                  keyReadHandler4 = (subReader) => 
                  {
                    int fieldNumber = subReader.ReadFieldHeader();
                    return (object) subReader.ReadInt32();
                  };
                }
                if (valueReadHandler4 == null) 
                {
                  valueReadHandler4 = (map, key, subReader) => 
                  {
                    // Same ExperienceReward merge as the sync path. Existing entries are updated
                    // in place.
                    var dict = map as System.Collections.Generic.Dictionary<object, object>;
                    if (!dict.ContainsKey(key)) 
                    {
                      dict[key] = null;
                    }
                    var value = dict[key] as net_msg.ExperienceReward;
                    int fieldNumber = subReader.ReadFieldHeader();
                    var subSubItemToken = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                    if (value == null) 
                    {
                      value = new net_msg.ExperienceReward();
                    }
                    value.Read(subReader);
                    dict[key] = value;
                    global::ProtoBuf.ProtoReader.EndSubItem(subSubItemToken, subReader);
	
                  };
                }
                this.exprewards.SetReadKeyFun(keyReadHandler4);
                this.exprewards.SetReadValueFun(valueReadHandler4);
                this.exprewards.Read(reader);
                global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
            }
            break;

            case 15:
            {

                this.expctime = reader.ReadInt32();
          }
          break;
          case 16:
            {

                this.isexpwing = reader.ReadInt32();
          }
          break;
          case 17:
            {

                this.exprewardtime = reader.ReadInt32();
          }
          break;
          default:
            {
	          // Unknown fields are decoded into extend in the same way as the sync path, but
	          // through ReadFieldItem, which gets no update-flag collection.
	          var lua = LuaManager.Instance.LuaEnv;
              if(extend == null) {
                extend = LuaProtoUtility.CreateLuaTable(lua.L, lua.translator, MsgId);
              }
		LuaProtoUtility.ReadFieldItem(lua.L, reader, lua.translator, extend, MsgId, field);
            }
          break;
          }

        }
      }

      /// <summary>
      /// Writes the known fields in ascending field-number order. Null references and ints equal to
      /// their declared default are skipped, so a reader that starts from a new object gets the
      /// same value back.
      /// </summary>
      public override void Write(global::ProtoBuf.ProtoWriter writer) 
      {
        if (this.tasks != null)
        {
          // WireType.String marks a length-delimited field. The StartSubItem/EndSubItem pair
          // frames the map's bytes with their length.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken tasksToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.tasks, writer);
          tasks.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(tasksToken, writer);
        }

        // The same framing applies to each nested record and each map below. Each one is written
        // only when its reference is non-null.
        if (this.finish_tasks != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken finish_tasksToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.finish_tasks, writer);
          finish_tasks.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(finish_tasksToken, writer);
        }

        // The default is 1 here, not 0, matching the initializer and DefaultValue(1). For example,
        // a value of 1 is not written and a new reader keeps its initial 1. A value of 0 is
        // written, and reading it back gives 0.
        if (this.daily_task_ring != 1)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.daily_task_ring, writer);
        }

        if (this.finish_storys != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken finish_storysToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.finish_storys, writer);
          finish_storys.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(finish_storysToken, writer);
        }

        if (this.finish_guides != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken finish_guidesToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.finish_guides, writer);
          finish_guides.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(finish_guidesToken, writer);
        }

        if (this.finish_directs != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken finish_directsToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.finish_directs, writer);
          finish_directs.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(finish_directsToken, writer);
        }

        if (this.treasuremaptasks != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken treasuremaptasksToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.treasuremaptasks, writer);
          treasuremaptasks.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(treasuremaptasksToken, writer);
        }

        // Zero is skipped because a new object already holds 0, so omitting the field leaves it at
        // 0 after a read.
        if (this.catchghost_ring != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.catchghost_ring, writer);
        }

        if (this.catchghost_employtimes != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.catchghost_employtimes, writer);
        }

        if (this.daily_catchghost_first != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.daily_catchghost_first, writer);
        }

        // Compared with 1 for the same reason as daily_task_ring, since week_task_ring also starts
        // at 1.
        if (this.week_task_ring != 1)
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.week_task_ring, writer);
        }

        if (this.week_task_flag != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.week_task_flag, writer);
        }

        if (this.guild_reward_ring != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.guild_reward_ring, writer);
        }

        
        // The exprewards map is framed like the other maps. Its entries are serialized by the
        // SyncMap's own Write.
        if (this.exprewards != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken exprewardsToken =  global::ProtoBuf.ProtoWriter.StartSubItem((object)this.exprewards, writer);
          exprewards.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(exprewardsToken, writer);
        }

        if (this.expctime != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.expctime, writer);
        }

        if (this.isexpwing != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.isexpwing, writer);
        }

        // This is the last known field. Nothing after it is written, so any data held in extend is
        // not included in the output.
        if (this.exprewardtime != default(int))
        {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.exprewardtime, writer);
        }
      }
    }

}

#pragma warning restore CS1591, CS0612, CS3021
