/*
 * Binary serialization for a set of network message classes, each deriving from ProtoBuf.Net.Msg
 * and overriding Read and Write with explicit per-field code. Each constructor sets MsgId, which
 * the Read methods pass to LuaProtoUtility when a field number they do not recognize arrives, so
 * those fields land in the per-instance Lua table named extend. For repeated message fields, the
 * code creates one child object per element and calls that child's Read or Write inside a sub-item
 * frame. In this way MsgResponseMemberRank drives GuildMemberRank, which in turn drives
 * ServiceMsgHeadShowBase. Integer fields equal to zero are not written, and a reader that never
 * sees them keeps the zero from the field initializer.
 */
#pragma warning disable 1591, 0612, 3021, 8981
namespace game_common.net_msg {

    /// <summary>
    /// 战队赛匹配信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseEliteRaceTeamMatch")]
    public class MsgResponseEliteRaceTeamMatch : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Because MsgId is set here, every instance built through this constructor carries the
        /// identifier that Read later hands to LuaProtoUtility when it creates and fills extend.
        /// </summary>
        public MsgResponseEliteRaceTeamMatch() {
            MsgId = 3773556619;
        }
        /// <summary>
        /// extend holds the fields whose numbers Read does not handle, and stays null when every
        /// field is known. Write never serializes its contents, so those fields are not sent back
        /// out.
        /// </summary>
        public XLua.LuaTable extend;

        /// <summary>
        /// Field 1 is a repeated embedded message. Each element travels as its own length-delimited
        /// entry with the same field number, which is why Read loops while the next header matches
        /// and Write emits one header per element.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SyncEliteRaceTeamMatchInfo> list = new global::System.Collections.Generic.List<SyncEliteRaceTeamMatchInfo>();
  
        /// <summary>
        /// Stored as a varint. With TwosComplement, a negative value is sign-extended to 64 bits on
        /// the wire and takes ten bytes, while small non-negative values take one or two.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result = default(int);

        /// <summary>
        /// Read walks the stream field by field until ReadFieldHeader returns zero or less, which
        /// protobuf-net reports at the end of the message or of the current sub-item. Fields may
        /// arrive in any order, and each case must consume exactly its own payload so the next
        /// header lines up.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Resetting extend first keeps unknown fields from an earlier decode of a reused
            // instance out of this one. The table is rebuilt only if an unknown field actually
            // appears.
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                    case 1:
                        // The field number is saved so that TryReadFieldHeader below continues
                        // only while the next header repeats field 1. Any other header is left for
                        // the outer loop to pick up on its next ReadFieldHeader call.
                        int read = reader.FieldNumber;
                        // Clearing on entry means the list holds only the elements of the latest
                        // contiguous run of field 1. Read also needs list to be non-null here,
                        // because Clear is called on it directly.
                        list.Clear();
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the child Read stops at the element's end. EndSubItem
                            // then restores the outer limit, so these two calls must stay paired
                            // around val.Read.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A fresh element per entry keeps decoded items independent. The
                            // element's own Read resets its extend, and any unknown fields inside
                            // it are stored under the element's MsgId rather than this message's.
                            SyncEliteRaceTeamMatchInfo val = new SyncEliteRaceTeamMatchInfo();
                            val.Read(reader);
                            list.Add(val);
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(read));

                        break;
                    case 2:
                        // A missing field 2 leaves result at its initializer value of zero, so a
                        // zero and an absent field cannot be told apart after Read.
                        result = reader.ReadInt32();
                        break;


                    // Unknown field numbers are routed to Lua rather than skipped.
                    // LuaManager.Instance is touched only on this path, so a stream containing
                    // only fields 1 and 2 decodes without reaching the Lua environment.
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created lazily, at most once per Read call, and later
                        // unknown fields go into the same table. For example, unknown fields 5 and
                        // 7 in one stream produce a single extend holding both.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }

                        // ReadFieldItem receives the field number just read and has to consume
                        // that field's payload. If it left bytes unread, the next ReadFieldHeader
                        // would start in the middle of them.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }
          
        
        /// <summary>
        /// Write emits fields in ascending order: every element of list as field 1, then result as
        /// field 2 only when it is non-zero. An instance with an empty list and result 0 writes no
        /// bytes at all.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // A null list is skipped here, but Read calls Clear on it, so keeping the non-null
            // initializer satisfies both directions.
            if (list != null ) {
                foreach (var val in list)
                {
                    // WireType.String marks the element as length-delimited. StartSubItem reserves
                    // the length for this element, and EndSubItem completes it once the element's
                    // fields are written.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }

            }
                


            // Skipping zero matches how Read treats an absent field. For result = 3, this writes a
            // varint-typed header for field 2 followed by the single byte for 3.
            if (result != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }

            
           
           
        }


    
    }

    /// <summary>
    /// 每日任务
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestDailyTask")]
    public class MsgRequestDailyTask : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// No fields are declared, so Read and Write below are empty. The request is identified
        /// only by the MsgId set here, and its body is zero bytes.
        /// </summary>
        public MsgRequestDailyTask() {
            MsgId = 763948992;
        }
    /// <summary>
    /// Nothing in this class assigns extend, so it stays null.
    /// </summary>
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// 每日任务
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseDailyTask")]
    public class MsgResponseDailyTask : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Read and Write handle daily_task_index as field 1 and daily_task_list as field 2. This
        /// is the reverse of MsgResponseEliteRaceTeamMatch, where the list is field 1.
        /// </summary>
        public MsgResponseDailyTask() {
            MsgId = 3892271376;
        }
    public XLua.LuaTable extend;
    
        /// <summary>
        /// Field 1 is a varint, and zero is both its default and the value that is never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"daily_task_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int daily_task_index = default(int);

        [global::ProtoBuf.ProtoMember(2, Name = @"daily_task_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildDailyTask> daily_task_list = new global::System.Collections.Generic.List<GuildDailyTask>();
  


        /// <summary>
        /// Same loop shape as the other responses: scalar field 1 is assigned directly, field 2
        /// collects a run of GuildDailyTask elements, and anything else goes to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           daily_task_index = reader.ReadInt32();
                           break;
                       case 2:
                           // Only consecutive field-2 headers are folded into this loop. With
                           // headers 2, 2, 1, the loop collects two tasks, then stops, and the
                           // outer switch sets daily_task_index.
                           int read = reader.FieldNumber;
                           // This Clear runs for each separate run of field 2. A stream ordered 2,
                           // 1, 2 therefore ends with only the tasks from the second run.
                           daily_task_list.Clear();
                           do
                           {
                               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                               GuildDailyTask val = new GuildDailyTask();
                               val.Read(reader);
                               daily_task_list.Add(val);
                               global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           } while (reader.TryReadFieldHeader(read));

                           break;


                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        /// <summary>
        /// Output order is field 1, then field 2. daily_task_index is dropped when zero, and each
        /// task is framed separately, so an empty list contributes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (daily_task_index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(daily_task_index, writer);
            }

            if (daily_task_list != null ) {
                foreach (var val in daily_task_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                    
            }
            

            
           
           
        }


    }
  
    /// <summary>
    /// This request has no fields. Its MsgId alone identifies it, and Write produces an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestUpgradeBoss")]
    public class MsgRequestUpgradeBoss : global::ProtoBuf.Net.Msg
    {
    
        public MsgRequestUpgradeBoss() {
            MsgId = 2604290281;
        }
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// BOSS升级
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseUpgradeBoss")]
    public class MsgResponseUpgradeBoss : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// This response carries a single varint field, boss_level, and uses the same lazy extend
        /// handling as the other responses for unexpected fields.
        /// </summary>
        public MsgResponseUpgradeBoss() {
            MsgId = 939542840;
        }
    public XLua.LuaTable extend;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"boss_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int boss_level = default(int);

        /// <summary>
        /// Only field 1 is recognized. A sender with boss_level 0 transmits nothing for it, so
        /// after Read the value is 0 whether or not it was sent.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           boss_level = reader.ReadInt32();
                           break;

                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (boss_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(boss_level, writer);
            }

            
           
           
        }


    }
  
    /// <summary>
    /// 请求仓库界面
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGuildStore")]
    public class MsgRequestGuildStore : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Field-less request, so Read and Write are empty and the body is zero bytes.
        /// </summary>
        public MsgRequestGuildStore() {
            MsgId = 2317025679;
        }
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// 服务器推送
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGuildStore")]
    public class MsgResponseGuildStore : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Three fields: a scalar count and two independent repeated lists. store_item_num comes
        /// from the sender as a separate value and is not derived from, or checked against,
        /// store_cell_list.Count.
        /// </summary>
        public MsgResponseGuildStore() {
            MsgId = 201499885;
        }
    public XLua.LuaTable extend;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"store_item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int store_item_num = default(int);

        [global::ProtoBuf.ProtoMember(2, Name = @"store_cell_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildStoreCell> store_cell_list = new global::System.Collections.Generic.List<GuildStoreCell>();
  
        [global::ProtoBuf.ProtoMember(3, Name = @"store_log_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildStoreLog> store_log_list = new global::System.Collections.Generic.List<GuildStoreLog>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset at the start. store_item_num and both lists keep their previous
            // contents unless the stream carries their fields, so a reused instance decoded from a
            // stream with only field 1 still holds its old cells and logs.
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           store_item_num = reader.ReadInt32();
                           break;
                       case 2:
                           int read = reader.FieldNumber;
                           store_cell_list.Clear();
                           do
                           {
                               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                               GuildStoreCell val = new GuildStoreCell();
                               val.Read(reader);
                               store_cell_list.Add(val);
                               global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           } while (reader.TryReadFieldHeader(read));

                           break;
                       case 3:
                           // Locals declared directly in switch cases share one scope in C#, so
                           // this second saved field number needs its own name, read2. token and
                           // val sit inside the do blocks and can repeat their names.
                           int read2 = reader.FieldNumber;
                           store_log_list.Clear();
                           do
                           {
                               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                               GuildStoreLog val = new GuildStoreLog();
                               val.Read(reader);
                               store_log_list.Add(val);
                               global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           } while (reader.TryReadFieldHeader(read2));

                           break;


                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        /// <summary>
        /// Write order is 1, 2, 3. Each cell and then each log is written with its own header and
        /// length frame, and null lists are skipped.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (store_item_num != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(store_item_num, writer);
            }

            if (store_cell_list != null ) {
                foreach (var val in store_cell_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                    
            }
            if (store_log_list != null ) {
                foreach (var val in store_log_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                    
            }
            

            
           
           
        }


    }
  
    /// <summary>
    /// 清理仓库
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestClearGuildStore")]
    public class MsgRequestClearGuildStore : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// This request carries a list of cell ids. Its elements are plain ints rather than
        /// messages, so Read accepts both the packed and the unpacked encoding.
        /// </summary>
        public MsgRequestClearGuildStore() {
            MsgId = 1738609591;
        }
    public XLua.LuaTable extend;
    
        /// <summary>
        /// Read appends ids to this list, and Write sends each id as its own varint with its own
        /// header.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"cell_id_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> cell_id_list = new global::System.Collections.Generic.List<int>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           // Wire type String on a repeated int field means the packed form: one
                           // length prefix followed by back-to-back varints. For example, ids 3
                           // and 9 arrive packed as a header, length 2, then the bytes 3 and 9.
                           if (reader.WireType == global::ProtoBuf.WireType.String)
                           {
                               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                               // HasSubValue reports whether bytes remain inside the current
                               // sub-item, so the loop stops exactly at the end of the packed
                               // block, before EndSubItem restores the outer limit.
                               while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                               {
                                   cell_id_list.Add(reader.ReadInt32());
                               }
                               global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           }
                           else
                           {
                               // Unpacked form: each id has its own header. The first value
                               // follows the header already read, and TryReadFieldHeader keeps the
                               // loop going while the next header is again field 1.
                               int read = reader.FieldNumber;
                               do
                               {
                                   cell_id_list.Add(reader.ReadInt32());
                               } while (reader.TryReadFieldHeader(read));
                           }
                           break;


                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        /// <summary>
        /// Ids are written as separate field-1 varints rather than one packed block, which the
        /// unpacked branch of Read handles. Ids of zero are still written, because the zero check
        /// applies only to scalar fields.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (cell_id_list != null ) {
                foreach (var val in cell_id_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(val, writer);
                }
                    
            }
            

            
           
           
        }


    }
  
    /// <summary>
    /// Field-less response with an empty body and empty Read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseClearGuildStore")]
    public class MsgResponseClearGuildStore : global::ProtoBuf.Net.Msg
    {
    
        public MsgResponseClearGuildStore() {
            MsgId = 2160621983;
        }
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// This request has one int field, is_auto_clear, read and written as a varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestSetAutoClear")]
    public class MsgRequestSetAutoClear : global::ProtoBuf.Net.Msg
    {
    
        public MsgRequestSetAutoClear() {
            MsgId = 801324466;
        }
        public XLua.LuaTable extend;

        /// <summary>
        /// Carried as an int rather than a bool. Zero is omitted on Write, and any non-zero value
        /// is sent as is.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_auto_clear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_auto_clear = default(int);

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           is_auto_clear = reader.ReadInt32();
                           break;

                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (is_auto_clear != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_auto_clear, writer);
            }

            
           
           
        }


    }
  
    /// <summary>
    /// Same single-field layout as MsgRequestSetAutoClear, but with its own MsgId, and the two
    /// classes share no code.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseSetAutoClear")]
    public class MsgResponseSetAutoClear : global::ProtoBuf.Net.Msg
    {
    
        public MsgResponseSetAutoClear() {
            MsgId = 3736397289;
        }
    public XLua.LuaTable extend;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"is_auto_clear", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_auto_clear = default(int);

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           // Mirrors the request's Read. An absent field leaves whatever
                           // is_auto_clear held before the call.
                           is_auto_clear = reader.ReadInt32();
                           break;

                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (is_auto_clear != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_auto_clear, writer);
            }

            
           
           
        }


    }
  
    /// <summary>
    /// 请求火堆信息
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestGetFireWood")]
    public class MsgRequestGetFireWood : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Field-less request with an empty body.
        /// </summary>
        public MsgRequestGetFireWood() {
            MsgId = 3706623146;
        }
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// Two varint fields, guild_cnt and player_cnt. Each is written only when non-zero, so a
    /// response with both at zero has an empty body.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseGetFireWood")]
    public class MsgResponseGetFireWood : global::ProtoBuf.Net.Msg
    {
    
        public MsgResponseGetFireWood() {
            MsgId = 2144636283;
        }
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"guild_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int guild_cnt = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"player_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_cnt = default(int);

        /// <summary>
        /// Fields may arrive in either order. Each assignment overwrites the previous value, so if
        /// field 1 appears twice, the later value wins.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           guild_cnt = reader.ReadInt32();
                           break;
                       case 2:
                           player_cnt = reader.ReadInt32();
                           break;
                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (guild_cnt != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(guild_cnt, writer);
            }
            if (player_cnt != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(player_cnt, writer);
            }

           
           
        }


    }
  
    /// <summary>
    /// 增加火堆数量
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestAddFireWood")]
    public class MsgRequestAddFireWood : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// Field-less request, so its MsgId is the only thing that distinguishes it on the wire.
        /// </summary>
        public MsgRequestAddFireWood() {
            MsgId = 2002352038;
        }
    public XLua.LuaTable extend;
    
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
        }


    }
  
    /// <summary>
    /// 工会成员排行榜
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemberRank")]
    public class GuildMemberRank : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// GuildMemberRank has its own MsgId and extend. It is also the element type of rank_list
        /// in MsgResponseMemberRank, where each instance is read and written inside a sub-item
        /// frame.
        /// </summary>
        public GuildMemberRank() {
            MsgId = 4240042567;
        }
    public XLua.LuaTable extend;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank = default(int);

        /// <summary>
        /// Embedded message, null by default. Write omits it while it is null, and Read creates it
        /// only when field 2 appears.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"head_show_base", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute((string)null)]
        public ServiceMsgHeadShowBase head_show_base = null;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int value = default(int);

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           rank = reader.ReadInt32();
                           break;
                       case 2:
                           // Unlike list elements, an existing head_show_base is reused rather
                           // than replaced, so repeated field-2 entries or repeated Read calls
                           // decode into one object. How its earlier values are treated depends on
                           // ServiceMsgHeadShowBase.Read.
                           global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                           if (head_show_base == null) head_show_base = new ServiceMsgHeadShowBase();
                           head_show_base.Read(reader);
                           global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           break;
                       case 3:
                           value = reader.ReadInt32();
                           break;

                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        /// <summary>
        /// Writes rank, then head_show_base framed as a length-delimited sub-item, then value. Zero
        /// ints and a null head_show_base are left out.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (rank != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
            }
            if (head_show_base != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(head_show_base, writer);
                head_show_base.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            if (value != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
            }

           
           
        }


    }
  
    /// <summary>
    /// 请求工会成员排行榜
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestMemberRank")]
    public class MsgRequestMemberRank : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// rank_type is the only field. A rank_type of 0 produces an empty body, indistinguishable
        /// on the wire from never setting it.
        /// </summary>
        public MsgRequestMemberRank() {
            MsgId = 1551490611;
        }
    public XLua.LuaTable extend;
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank_type = default(int);

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           rank_type = reader.ReadInt32();
                           break;

                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (rank_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank_type, writer);
            }

            
           
           
        }


    }
  
    /// <summary>
    /// 返回公会排行
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgResponseMemberRank")]
    public class MsgResponseMemberRank : global::ProtoBuf.Net.Msg
    {
    
        /// <summary>
        /// This response pairs rank_type and self_rank with a list of GuildMemberRank entries. Each
        /// entry is decoded by its own Read, which resets that entry's extend and stores its
        /// unknown fields under the entry's MsgId.
        /// </summary>
        public MsgResponseMemberRank() {
            MsgId = 3663756113;
        }
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"rank_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int rank_type = default(int);

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"self_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_rank = default(int);

        [global::ProtoBuf.ProtoMember(3, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GuildMemberRank> rank_list = new global::System.Collections.Generic.List<GuildMemberRank>();
  
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                if (field <= 0) break;
                switch (field)
                {
                       case 1:
                           rank_type = reader.ReadInt32();
                           break;
                       case 2:
                           self_rank = reader.ReadInt32();
                           break;
                       case 3:
                           // Entries are added in arrival order, so rank_list follows the sender's
                           // ordering. Nothing here sorts or checks the entries by their rank
                           // values.
                           int read = reader.FieldNumber;
                           rank_list.Clear();
                           do
                           {
                               global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                               GuildMemberRank val = new GuildMemberRank();
                               val.Read(reader);
                               rank_list.Add(val);
                               global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                           } while (reader.TryReadFieldHeader(read));

                           break;


                      default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                           extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                }
            }
                

        }

        
        /// <summary>
        /// Output order is rank_type, self_rank, then one framed entry per GuildMemberRank. Each
        /// entry's own Write then emits its rank, head_show_base and value.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (rank_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(rank_type, writer);
            }
            if (self_rank != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(self_rank, writer);
            }
            if (rank_list != null ) {
                foreach (var val in rank_list)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                    var token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                    val.Write(writer);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
                    
            }
            

            
           
           
        }


    }
  
}

#pragma warning restore 1591, 0612, 3021, 8981
