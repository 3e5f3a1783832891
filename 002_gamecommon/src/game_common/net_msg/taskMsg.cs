/*
 * Protobuf message classes for task-related network traffic, each with hand-written Read and Write
 * methods that switch on field numbers. Read loops over field headers until the reader returns 0.
 * Known numbers go into typed fields, and any other number goes into a Lua table held in extend,
 * so Lua code can see fields that the C# class does not declare. Write emits only sub-messages
 * that are non-null and integers that differ from their declared defaults, so a reader that starts
 * from a fresh instance gets the same values back. NewbieList also has an incremental sync read
 * that records which fields changed and dispatches one update afterwards, and TaskMsg_register
 * pairs message types with numeric ids.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua; 
namespace game_common.net_msg
{
/// <summary>
/// Saved task state: accepted tasks and two more integer-keyed maps, four finished-info
/// sub-messages, two ring counters that start at 1, and several integer counters and flags.
/// TwosComplement integers use the plain protobuf int32 varint, so a negative value takes ten bytes
/// on the wire.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"TasksSaveData")]
public class TasksSaveData : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Created lazily by Read for fields whose numbers have no case, and it stays null when every
    /// field in the stream is known. Write never emits it, so such fields do not survive a write.
    /// </summary>
    public XLua.LuaTable extend = null;
    
    /// <summary>
    /// Starts at 1 rather than 0, and Write omits it when it equals 1. The initializer, this
    /// DefaultValue and the check in Write must stay equal, or a round trip through a fresh
    /// instance would change the value.
    /// </summary>
    [System.ComponentModel.DefaultValueAttribute(1)]
    [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"daily_task_ring", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    public int daily_task_ring = 1;
    /// <summary>
    /// Map from an integer key to an AcceptedTaskSync. Read installs its key and value readers
    /// before each parse of field 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"tasks", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(SyncMap))]
    public SyncMap tasks;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"finish_tasks", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(FinishedTaskInfo))]
    public FinishedTaskInfo finish_tasks;
    
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"finish_storys", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(FinishedStoryInfo))]
    public FinishedStoryInfo finish_storys;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"finish_guides", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(FinishedGuideInfo))]
    public FinishedGuideInfo finish_guides;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"finish_directs", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(FinishedDirectInfo))]
    public FinishedDirectInfo finish_directs;
    /// <summary>
    /// Map from an integer key to a plain integer value, read with its own value reader in case 7.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"treasuremaptasks", DataFormat = ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(SyncMap))]
    public SyncMap treasuremaptasks;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"catchghost_employtimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int catchghost_employtimes;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"daily_catchghost_first", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int daily_catchghost_first;
    /// <summary>
    /// Follows the same rule as daily_task_ring: it defaults to 1 and Write skips it at 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"week_task_ring", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(1)]
    public int week_task_ring = 1;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"week_task_flag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int week_task_flag;
    /// <summary>
    /// Map from an integer key to an ExperienceReward, parsed with the same merge-into-existing
    /// pattern as tasks.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"exprewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValueAttribute(default(SyncMap))]
    public SyncMap exprewards;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"expctime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int expctime;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"isexpwing", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int isexpwing;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"exprewardtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int exprewardtime;
    /// <summary>
    /// Sets MsgId, which Read also passes to the Lua helpers when it creates and fills extend.
    /// </summary>
    public TasksSaveData ()
    {
        this.MsgId = 3830487308;
    }
    
    /// <summary>
    /// Only extend is reset. Typed fields absent from the stream keep their current values, and a
    /// sub-message that is present is read into the existing instance rather than a fresh one, so
    /// calling Read on a reused object merges data instead of replacing it.
    /// </summary>
    public override void Read (ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                // Field numbers without a case, such as 10 or 11 in this type, go to the Lua
                // table. The table is created on the first such field and reused for the rest of
                // this read. Listing default first has no effect on which case matches.
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num);
                    break;
                    
                case 1:
                    // token is declared here, but the whole switch body is one scope, so the later
                    // sub-message cases assign this same variable. StartSubItem enters the
                    // length-delimited map payload, and EndSubItem with the same token must follow
                    // so that the outer loop resumes after it.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.tasks == null)
                    {
                        this.tasks= new game_common.net_msg.SyncMap();
                    }

                    // Each entry key is read as one field header followed by an int32. The
                    // header's field number is not checked.
                    READKEY tasksKeyReader = (ProtoBuf.ProtoReader subReader) => {
                        subReader.ReadFieldHeader();
                        return  (object)subReader.ReadInt32();
                    };   
                    
                    // Reuses the AcceptedTaskSync already stored under this key, so a repeated key
                    // merges into that object. A missing key is first set to null, which makes the
                    // as cast yield null and leads to a new instance.
                    READVALUE tasksValueReader = (object map , object key , ProtoBuf.ProtoReader subReader)=>{
                        Dictionary<object, object> dic = map as Dictionary<object, object>;  
                        if (!dic.ContainsKey(key))
                        {
                            dic[key] = null;   
                        }
                        game_common.net_msg.AcceptedTaskSync k = dic[key] as game_common.net_msg.AcceptedTaskSync;
                        
                        // Consumes the value's header and enters its nested sub-message, so k.Read
                        // stops at the end of that value instead of running on into the rest of
                        // the map.
                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken tempt = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (k == null)
                        {
                            k= new game_common.net_msg.AcceptedTaskSync();
                        }
                        k.Read( subReader);
                        // Storing back is needed when k was just created. For an existing entry it
                        // writes the same reference again.
                        dic[key] = k;
                        ProtoBuf.ProtoReader.EndSubItem(tempt, subReader);
                    };
                    
                    // The readers are set before every Read because the map may have just been
                    // created above with no readers yet.
                    this.tasks.SetReadKeyFun( tasksKeyReader);          
                    this.tasks.SetReadValueFun( tasksValueReader);
                    this.tasks.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                                    
                case 2:
                    // Like fields 4, 5 and 6, this reads into the existing object when there is
                    // one and creates it only when the field is null.
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.finish_tasks == null)
                    {
                        this.finish_tasks= new game_common.net_msg.FinishedTaskInfo();
                    }
                    finish_tasks.Read( reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                                    
                case 3:
                    // Overwrites the initial 1 only when field 3 is present in the stream.
                    this.daily_task_ring = reader.ReadInt32();
                    break;
                                    
                case 4:
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.finish_storys == null)
                    {
                        this.finish_storys= new game_common.net_msg.FinishedStoryInfo();
                    }
                    finish_storys.Read( reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                    

                case 5:
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.finish_guides == null)
                    {
                        this.finish_guides= new game_common.net_msg.FinishedGuideInfo();
                    }
                    finish_guides.Read( reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                    
                case 6:
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.finish_directs == null)
                    {
                        this.finish_directs= new game_common.net_msg.FinishedDirectInfo();
                    }
                    finish_directs.Read( reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                    
                case 7:
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.treasuremaptasks == null)
                    {
                        this.treasuremaptasks= new game_common.net_msg.SyncMap();
                    }

                    // Keys have the same shape as in the tasks map: a header, then an int32.
                    READKEY treasureKeyReader = (ProtoBuf.ProtoReader subReader) => {
                        subReader.ReadFieldHeader();
                        return  (object)subReader.ReadInt32();
                    };   
                    
                    // Values here are plain integers, so a repeated key simply overwrites the
                    // earlier value with no merge.
                    READVALUE treasureValueReader = (object map , object key , ProtoBuf.ProtoReader subReader)=>{
                        Dictionary<object, object> dic = map as Dictionary<object, object>;
                        subReader.ReadFieldHeader();
                        dic[key] = subReader.ReadInt32();
                    };
                    
                    this.treasuremaptasks.SetReadKeyFun( treasureKeyReader);          
                    this.treasuremaptasks.SetReadValueFun( treasureValueReader);
                    this.treasuremaptasks.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                                    
                case 8:
                    this.catchghost_employtimes = reader.ReadInt32();
                    break;
                                    
                case 9:
                    this.daily_catchghost_first = reader.ReadInt32();
                    break;
                                    
                case 12:
                    this.week_task_ring = reader.ReadInt32();
                    break;
                                    
                case 13:
                    this.week_task_flag = reader.ReadInt32();
                    break;
                                    
                case 14:
                    token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.exprewards == null)
                    {
                        this.exprewards= new game_common.net_msg.SyncMap();
                    }

                    // Same key reader shape as the other two maps.
                    READKEY rewardKeyReader = (ProtoBuf.ProtoReader subReader) => {
                        subReader.ReadFieldHeader();
                        return  (object)subReader.ReadInt32();
                    };   
                    
                    // Same merge-into-existing logic as the tasks value reader, but for
                    // ExperienceReward entries.
                    READVALUE rewardValueReader = (object map , object key , ProtoBuf.ProtoReader subReader)=>{
                        Dictionary<object, object> dic = map as Dictionary<object, object>;  
                        if (!dic.ContainsKey(key))
                        {
                            dic[key] = null;   
                        }
                        game_common.net_msg.ExperienceReward k = dic[key] as game_common.net_msg.ExperienceReward;
                        
                        subReader.ReadFieldHeader();
                        ProtoBuf.SubItemToken tempt = ProtoBuf.ProtoReader.StartSubItem(subReader);
                        if (k == null)
                        {
                            k= new game_common.net_msg.ExperienceReward();
                        }
                        k.Read( subReader);
                        dic[key] = k;
                        ProtoBuf.ProtoReader.EndSubItem(tempt, subReader);
                    };
                    
                    this.exprewards.SetReadKeyFun( rewardKeyReader);          
                    this.exprewards.SetReadValueFun( rewardValueReader);
                    this.exprewards.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    break;
                                    
                case 15:
                    this.expctime = reader.ReadInt32();
                    break;
                                    
                case 16:
                    this.isexpwing = reader.ReadInt32();
                    break;
                                    
                case 17:
                    this.exprewardtime = reader.ReadInt32();
                    break;
            }
        }
    }
    
    /// <summary>
    /// Each non-null sub-message is written with WireType.String and wrapped in
    /// StartSubItem/EndSubItem so that its length prefix is produced. Integers are written as
    /// Variant only when they differ from their defaults. Example: a fresh instance with
    /// daily_task_ring set to 3 and nothing else writes only field 3 with value 3. At 1, nothing is
    /// written for it.
    /// </summary>
    public override void Write (ProtoBuf.ProtoWriter writer)
    {
        
        if (tasks != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(tasks, writer);
            tasks.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        if (finish_tasks != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(finish_tasks, writer);
            finish_tasks.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        // Compared against 1, not 0, to match the initializer, so a reader with a fresh instance
        // restores 1 when the field is absent.
        if (daily_task_ring != 1)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(daily_task_ring, writer);
        }
        
        if (finish_storys != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(finish_storys, writer);
            finish_storys.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        if (finish_guides != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(finish_guides, writer);
            finish_guides.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        if (finish_directs != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(finish_directs, writer);
            finish_directs.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        if (treasuremaptasks != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(treasuremaptasks, writer);
            treasuremaptasks.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        // This and the other plain int fields default to 0, so 0 is never put on the wire.
        if (catchghost_employtimes != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(catchghost_employtimes, writer);
        }
        
        if (daily_catchghost_first != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(daily_catchghost_first, writer);
        }
        
        // Same default of 1 as daily_task_ring.
        if (week_task_ring != 1)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(week_task_ring, writer);
        }
        
        if (week_task_flag != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(week_task_flag, writer);
        }
        
        // An empty but non-null map still writes a header and a zero-length sub-item, while a null
        // map writes nothing.
        if (exprewards != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(exprewards, writer);
            exprewards.Write(writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        if (expctime != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(expctime, writer);
        }
        
        if (isexpwing != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(isexpwing, writer);
        }
        
        if (exprewardtime != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(exprewardtime, writer);
        }
    }
}


/// <summary>
/// Sync object carrying a list of integer steps in field 2. The list is allocated at construction,
/// and both read paths append to it without clearing it first.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"NewbieList")]
public class NewbieList : ProtoBuf.Net.SyncObject
{
    
    /// <summary>
    /// Lua table for unknown field numbers. Read resets it, but SyncReadFromStream keeps it across
    /// calls.
    /// </summary>
    public XLua.LuaTable extend = null;
    
    [global::ProtoBuf.ProtoMember(2, Name = @"step_list",DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public System.Collections.Generic.List<int> step_list = new System.Collections.Generic.List<int>();
    
    /// <summary>
    /// Sets the id that both read paths pass to the Lua helpers.
    /// </summary>
    public NewbieList ()
    {
        this.MsgId = 630538957;
    }

    /// <summary>
    /// Incremental path: it keeps extend from earlier reads, records each typed field that arrives
    /// in mUpdateFieldFlag, passes that set to the Lua helper for unknown fields, and calls
    /// DispatchFieldUpdate once after the whole stream is consumed rather than once per field.
    /// </summary>
    public override void SyncReadFromStream (ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.SyncReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num, this.mUpdateFieldFlag);
                    break;
                    
                case 2:
                    // Field 2 is accepted both packed, as one length-delimited block of varints,
                    // and unpacked, as one header per value. Example: a packed block holding 4, 7
                    // and 9 appends three elements in a single pass of the while loop.
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            this.step_list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The first value's header was already read by ReadFieldHeader, so the
                        // do-while reads that value before TryReadFieldHeader checks whether the
                        // next header repeats the same field. count holds that field number, 2,
                        // not a tally, and any other number ends the loop for the outer switch to
                        // handle.
                        var count = reader.FieldNumber;
                        do
                        {
                            this.step_list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(count));
                    }
                    // Marks step_list as changed whichever encoding was used, so
                    // DispatchFieldUpdate can report it.
                    mUpdateFieldFlag.Add("step_list");
                    break;
            }
        }
        // Runs after the loop, so listeners see the object only once every field in the stream has
        // been applied.
        DispatchFieldUpdate();
    }
    
    /// <summary>
    /// Full read: it clears extend but not step_list, so values are appended to whatever the list
    /// already holds. Unlike the sync path, it records no changed fields and dispatches nothing.
    /// </summary>
    public override void Read (ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num);
                    break;
                    
                // Same packed and unpacked handling as in SyncReadFromStream, minus the change
                // flag.
                case 2:
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            this.step_list.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        var count = reader.FieldNumber;
                        do
                        {
                            this.step_list.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(count));
                    }
                    break;
            }
        }
    }
    
    /// <summary>
    /// Writes step_list unpacked, one Variant header per element, which the readers' unpacked
    /// branch accepts. Example: [4, 7] writes header 2, then 4, then header 2, then 7. An empty
    /// list writes nothing for field 2.
    /// </summary>
    public override void Write (ProtoBuf.ProtoWriter writer)
    {
        
        if (step_list != null)
        {

            var list = step_list as System.Collections.Generic.List<int>; 
            foreach (int varItem in list)
            {                
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(varItem, writer);
            }
        }
    }
}

/// <summary>
/// Registers a creator for each listed message type under a numeric id. For SDropItemInfo,
/// MsgRequestAcceptTask and MsgResponseAcceptTask the id equals the MsgId their constructors set,
/// so the two places have to change together.
/// </summary>
public class TaskMsg_register
{
    /// <summary>
    /// Static and stateless, and it must run before messages of these types are created by id.
    /// </summary>
    public static void Register()
    {
     MsgFactory.RegCreator<game_common.net_msg.SDropItemInfo>(3817609097);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestAcceptTask>(3811458755);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseAcceptTask>(1698143137);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestFinishTask>(3959281836);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseFinishTask>(1843690958);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestGiveUpTask>(3986999568);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseGiveUpTask>(1807576178);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestGetDailyTask>(3619561129);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseGetDailyTask>(650757874);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestCollectProp>(3319935113);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseCollectProp>(1725442392);
     MsgFactory.RegCreator<game_common.net_msg.SBigTypeInfo>(2177640653);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestHandInItemByBigType>(606396476);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseHandInItemByBigType>(2394132014);
     MsgFactory.RegCreator<game_common.net_msg.SBigTypeItemInfo>(466122320);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestHandInItem>(1224672407);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseHandInItem>(3471221237);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestHandInPet>(1757820913);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseHandInPet>(2729541921);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestCollectTreasure>(1627970728);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseCollectTreasure>(2254550656);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestUpdateStoryProgress>(938550475);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestFinishGuide>(1581481906);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestFinishDirect>(1398791797);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestBuyTreasureMap>(1607947130);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseBuyTreasureMap>(2391833716);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestBuyTreasureMapTask>(2912533431);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseBuyTreasureMapTask>(817624793);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestBuySuperTreasureMap>(1424290827);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseBuySuperTreasureMap>(4268988953);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestGetUseOfferToken>(2132341992);
     MsgFactory.RegCreator<game_common.net_msg.PlayerUseOfferTokenInfo>(1305680017);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseGetUseOfferToken>(1246377336);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestSelectPlayer>(1274305997);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestUseOfferToken>(1497686001);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseRequireUseOfferToken>(2130114844);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestStartOrStopSceneAi>(2548182391);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseStartOrStopSceneAi>(180379673);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestGetWeekTask>(1683980545);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseGetWeekTask>(3345324240);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestBreakOffDailyTask>(4257009870);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestNewBieSelectPet>(3293550476);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseNewBieSelectPet>(589757860);
     MsgFactory.RegCreator<game_common.net_msg.MsgNoticeAcceptOfferTokenTask>(3986849989);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestGetMayDayTask>(1473975170);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseGetMayDayTask>(2878598182);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestCheckMayDayTask>(2933458301);
     MsgFactory.RegCreator<game_common.net_msg.MayDayTaskInfo>(3344046072);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseCheckMayDayTask>(1236299605);
     MsgFactory.RegCreator<game_common.net_msg.MsgCheckNewbieInfoRequest>(2590536730);
     MsgFactory.RegCreator<game_common.net_msg.NewbieInfo>(2866056066);
     MsgFactory.RegCreator<game_common.net_msg.MsgCheckNewbieInfoResponse>(2735244207);
     MsgFactory.RegCreator<game_common.net_msg.MsgUpdateNewbieInfoRequest>(1843364275);
     MsgFactory.RegCreator<game_common.net_msg.MsgSetNewbieRequest>(2784636224);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestOnekeyFinishExperience>(3499648383);
     MsgFactory.RegCreator<game_common.net_msg.MsgResponseOnekeyFinishExperience>(1513050629);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestTakeExperienceReward>(635045769);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestTakeExperienceWing>(748847323);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestAddShareGameTimes>(2251471249);
     MsgFactory.RegCreator<game_common.net_msg.MsgRequestTaskTransfer>(629560664);
    }


}


/// <summary>
/// Five integer fields describing one item. Each one is skipped by Write when it is 0.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"SDropItemInfo")]
public class SDropItemInfo : ProtoBuf.Net.Msg
{
    
    /// <summary>
    /// Lua table for unknown field numbers, reset at the start of each Read.
    /// </summary>
    public XLua.LuaTable extend = null;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int item_num;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"is_bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int is_bind;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"bag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bag_type;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int bag_index;
    public SDropItemInfo ()
    {
        this.MsgId = 3817609097;
    }
    
    /// <summary>
    /// Fields 1 to 5 go to typed fields and any other number goes to extend. Fields missing from
    /// the stream keep their current values because only extend is reset.
    /// </summary>
    public override void Read (ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num);
                    break;
                    
                case 1:
                    this.item_id = reader.ReadInt32();
                    break;
                                    
                case 2:
                    this.item_num = reader.ReadInt32();
                    break;
                                    
                case 3:
                    this.is_bind = reader.ReadInt32();
                    break;
                                    
                case 4:
                    this.bag_type = reader.ReadInt32();
                    break;
                                    
                case 5:
                    this.bag_index = reader.ReadInt32();
                    break;
            }
        }
    }
    
    /// <summary>
    /// Zero fields are skipped, and a reader with a fresh instance restores them as 0. Example:
    /// item_id 12 with item_num 0 writes only field 1 with value 12.
    /// </summary>
    public override void Write (ProtoBuf.ProtoWriter writer)
    {
        
        if (item_id != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
        }
        
        if (item_num != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(item_num, writer);
        }
        
        if (is_bind != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(is_bind, writer);
        }
        
        if (bag_type != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bag_type, writer);
        }
        
        if (bag_index != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);
        }
    }
}


/// <summary>
/// Request carrying two integers, task_id and owner_id, both omitted from the output when 0.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestAcceptTask")]
public class MsgRequestAcceptTask : ProtoBuf.Net.Msg
{
    
    public XLua.LuaTable extend = null;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int task_id;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int owner_id;
    public MsgRequestAcceptTask ()
    {
        this.MsgId = 3811458755;
    }
    
    /// <summary>
    /// Same loop as the other messages: known numbers 1 and 2 are assigned, other numbers go to
    /// extend, and absent fields are left unchanged.
    /// </summary>
    public override void Read (ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num);
                    break;
                    
                case 1:
                    this.task_id = reader.ReadInt32();
                    break;
                                    
                case 2:
                    this.owner_id = reader.ReadInt32();
                    break;
            }
        }
    }
    
    /// <summary>
    /// A request whose task_id and owner_id are both 0 produces an empty body.
    /// </summary>
    public override void Write (ProtoBuf.ProtoWriter writer)
    {
        
        if (task_id != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(task_id, writer);
        }
        
        if (owner_id != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(owner_id, writer);
        }
    }
}


/// <summary>
/// Response carrying a single integer result.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgResponseAcceptTask")]
public class MsgResponseAcceptTask : ProtoBuf.Net.Msg
{
    
    public XLua.LuaTable extend = null;
    
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    public int result;
    public MsgResponseAcceptTask ()
    {
        this.MsgId = 1698143137;
    }
    
    /// <summary>
    /// Only field 1 is typed, and every other field number is collected into extend.
    /// </summary>
    public override void Read (ProtoBuf.ProtoReader reader)
    {
        extend = null;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                default:
                    LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                    if (extend == null) {
                        extend = LuaProtoUtility.CreateLuaTable (luaenv.L, luaenv.translator, this.MsgId);
                    }
                    LuaProtoUtility.ReadFieldItem (luaenv.L, reader, luaenv.translator, extend, this.MsgId, num);
                    break;
                    
                case 1:
                    this.result = reader.ReadInt32();
                    break;
            }
        }
    }
    
    /// <summary>
    /// A result of 0 is not written, so a reader starting from a fresh instance sees 0 both when
    /// the field is absent and when it was 0.
    /// </summary>
    public override void Write (ProtoBuf.ProtoWriter writer)
    {
        
        if (result != 0)
        {
            
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
        }
    }
}
}
