// ---------------------------------------------------------------
//  Register for TitleData
// ---------------------------------------------------------------

namespace game_common.net_msg
{
    using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Net;
    using XLua;


    /// <summary>
    /// TitleData_register
    /// </summary>
    public class TitleData_register
    {
        /// <summary>
        /// 注册消息
        /// </summary>
        public static void Register()
        {
            // These three types are registered under the same ids their constructors assign to
            // MsgId. PlayerTitleData holds TitleStruct values inside its titlelist map.
            MsgFactory.RegCreator<SyncUsingTitleData>(2336688669U);
            MsgFactory.RegCreator<TitleStruct>(406615784U);
            MsgFactory.RegCreator<PlayerTitleData>(347833481U);
        }
    }

    /// <summary>
    /// SyncUsingTitleData
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"SyncUsingTitleData")]
    public class SyncUsingTitleData : global::ProtoBuf.Net.SyncObject
    {
        
        /// <summary>
        /// title_id
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title_id = default(int);
        
        /// <summary>
        /// guild_name
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string guild_name = "";

        /// <summary>
        /// guild_place
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int guild_place = default(int);
        
        /// <summary>
        /// sparam
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name=@"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> sparam = new List<string>();

        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// SyncUsingTitleData
        /// </summary>
        public SyncUsingTitleData()
        {
            // This is the same id as SyncUsingTitleData's registration above.
            this.MsgId = 2336688669U;
        }

        /// <summary>
        /// SyncReadFromStream
        /// </summary>
        /// <param name="reader">来源</param>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            // SyncReadFromStream applies an update: only fields present in the stream are
            // overwritten, and each one's name is added to mUpdateFieldFlag, so after the loop
            // that collection names the fields this stream touched. Unlike Read, extend is not
            // cleared here, so Lua fields from earlier reads are kept.
            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.title_id = reader.ReadInt32();
                    // The recorded name must match the field, since the name is what gets reported
                    // as updated. For example, a stream holding fields 1 and 3 records only
                    // "title_id" and "guild_place".
                    this.mUpdateFieldFlag.Add("title_id");
                    break;
                    case 2:
                    this.guild_name = reader.ReadString();
                    this.mUpdateFieldFlag.Add("guild_name");
                    break;
                    case 3:
                    this.guild_place = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("guild_place");
                    break;
                    case 4:
                    // Repeated strings arrive with one header per item. The first item's field
                    // number is saved so that TryReadFieldHeader keeps consuming items only while
                    // the next header carries that same number.
                    int fieldNum1 = reader.FieldNumber; // 记录第一个值的FieldNumber
                    // The list is cleared before it is filled, so a sync that carries sparam
                    // replaces the whole list; for example, local ["a","b"] with incoming "c"
                    // gives ["c"].
                    this.sparam.Clear();
                    do
                    {
                        // A do-while is used because the first item's header has already been
                        // consumed by ReadFieldHeader, so at least one string is always read.
                        this.sparam.Add(reader.ReadString());
                    }while(reader.TryReadFieldHeader(fieldNum1));
                    // "sparam" is recorded once for the whole run of items, not once per item.
                    this.mUpdateFieldFlag.Add("sparam");
                    break;
                    // Unknown field numbers are handed, together with mUpdateFieldFlag, to
                    // LuaProtoUtility.SyncReadFieldItem, which reads them into extend. The table
                    // is created only for the first such field.
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
                    break;
                }
            }

            // DispatchFieldUpdate is called only after the loop ends, so it runs once per update,
            // with every field of this stream already applied.
            this.DispatchFieldUpdate();
        }
        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Read is the plain decoding path: extend is reset, no update names are recorded, and
            // no DispatchFieldUpdate is raised. Known fields that are missing from the stream keep
            // whatever values they held.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.title_id  = reader.ReadInt32();
                    break;
                    case 2:
                    this.guild_name  = reader.ReadString();
                    break;
                    case 3:
                    this.guild_place  = reader.ReadInt32();
                    break;
                    case 4:
                    // This is the same run-of-items handling as in SyncReadFromStream: the first
                    // header's field number bounds the do-while, and the list is cleared before
                    // the run.
                    int fieldNum2 = reader.FieldNumber; // 记录第一个值的FieldNumber
                    this.sparam.Clear();
                    do
                    {
                        this.sparam.Add(reader.ReadString());
                    }while(reader.TryReadFieldHeader(fieldNum2));
                    break;
                    default:
                    // Unknown fields go through ReadFieldItem here, the variant that takes no
                    // update collection.
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Fields at their default value are skipped; for example, title_id 0 produces no bytes
            // for field 1, so the receiver keeps whatever value it already has.
            if (this.title_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
            }
            // guild_name is skipped only when it equals the empty string. Otherwise it is written
            // with the String wire type, which is length-prefixed.
            if (this.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(this.guild_name, writer);
            }
            if (this.guild_place != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.guild_place, writer);
            }
            // Each sparam item gets its own field-4 header, which is the unpacked layout the read
            // loops expect. An empty list writes nothing, so a receiver's SyncReadFromStream would
            // not clear its own sparam.
            if (this.sparam != null)
            {
                var list = this.sparam;
                foreach (var item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
        }
    }

    /// <summary>
    /// TitleStruct
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"TitleStruct")]
    public class TitleStruct : global::ProtoBuf.Net.SyncObject
    {
        
        /// <summary>
        /// title_id
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title_id = default(int);
        
        /// <summary>
        /// end_time
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int end_time = default(int);

        /// <summary>
        /// finish_times
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finish_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int finish_times = default(int);

        /// <summary>
        /// is_finish
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"is_finish", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int is_finish = default(int);
        
        /// <summary>
        /// sparam
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> sparam = new List<string>();

        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// TitleStruct
        /// </summary>
        public TitleStruct()
        {
            // This is the same id as the TitleStruct registration above.
            this.MsgId = 406615784U;
        }

        /// <summary>
        /// SyncReadFromStream
        /// </summary>
        /// <param name="reader">来源</param>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            // The update rule is the same as in SyncUsingTitleData: each field present overwrites
            // its value and adds its name to mUpdateFieldFlag, while absent fields and extend stay
            // as they were.
            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    // title_id through is_finish are all signed int32 varints. is_finish is an int
                    // rather than a bool, and any value read is stored as it is.
                    this.title_id = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("title_id");
                    break;
                    case 2:
                    this.end_time = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("end_time");
                    break;
                    case 3:
                    this.finish_times = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("finish_times");
                    break;
                    case 4:
                    this.is_finish = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("is_finish");
                    break;
                    case 5:
                    // sparam is field 5 here, not field 4 as in SyncUsingTitleData; the saved
                    // field number keeps the loop on field-5 headers only.
                    int fieldNum3 = reader.FieldNumber; // 记录第一个值的FieldNumber
                    this.sparam.Clear();
                    do
                    {
                        this.sparam.Add(reader.ReadString());
                    }while(reader.TryReadFieldHeader(fieldNum3));
                    this.mUpdateFieldFlag.Add("sparam");
                    break;
                    // Unknown fields are passed to the Lua table together with the update
                    // collection, as in the other sync reads.
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
                    break;
                }
            }

            // Dispatch happens once, after every field of this stream has been applied.
            this.DispatchFieldUpdate();
        }
        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // This is a full read without update tracking. Only extend is reset, so fields absent
            // from the stream keep their prior values. PlayerTitleData uses this method for each
            // value of its map.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.title_id  = reader.ReadInt32();
                    break;
                    case 2:
                    this.end_time  = reader.ReadInt32();
                    break;
                    case 3:
                    this.finish_times  = reader.ReadInt32();
                    break;
                    case 4:
                    this.is_finish  = reader.ReadInt32();
                    break;
                    case 5:
                    // A contiguous run of field-5 headers is read as one list, replacing whatever
                    // the list held.
                    int fieldNum4 = reader.FieldNumber; // 记录第一个值的FieldNumber
                    this.sparam.Clear();
                    do
                    {
                        this.sparam.Add(reader.ReadString());
                    }while(reader.TryReadFieldHeader(fieldNum4));
                    break;
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // The four int fields are written only when nonzero; for example, is_finish 0 and
            // finish_times 3 write only field 3 of those four.
            if (this.title_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.title_id, writer);
            }
            if (this.end_time != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.end_time, writer);
            }
            if (this.finish_times != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.finish_times, writer);
            }
            if (this.is_finish != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.is_finish, writer);
            }
            // Each string is written with its own field-5 header and the String wire type; an
            // empty list writes nothing.
            if (this.sparam != null)
            {
                var list = this.sparam;
                foreach (var item in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
        }
    }

    /// <summary>
    /// PlayerTitleData
    /// </summary>
    [global::System.Serializable, ProtoContract(Name = @"PlayerTitleData")]
    public class PlayerTitleData : global::ProtoBuf.Net.SyncObject
    {
        
        /// <summary>
        /// using_id
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"using_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int using_id = default(int);
        
        /// <summary>
        /// titlelist
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(default(string))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"titlelist", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::game_common.net_msg.SyncMap titlelist = default(global::game_common.net_msg.SyncMap);
        
        /// <summary>
        /// 扩展数据
        /// </summary>
        public global::XLua.LuaTable extend;

        /// <summary>
        /// PlayerTitleData
        /// </summary>
        public PlayerTitleData()
        {
            // This is the same id as the PlayerTitleData registration above.
            this.MsgId = 347833481U;
        }

        /// <summary>
        /// SyncReadFromStream
        /// </summary>
        /// <param name="reader">来源</param>
        public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
        {
            // using_id is a plain int, while titlelist is a nested SyncMap whose keys are int32 on
            // the wire and whose values are TitleStruct.
            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.using_id = reader.ReadInt32();
                    this.mUpdateFieldFlag.Add("using_id");
                    break;
                    case 2:
                    {
                    // The map arrives as a length-delimited sub-message. StartSubItem limits the
                    // reader to it, and its token must be handed to the matching EndSubItem after
                    // the map has been read.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // An existing map object is reused; a new SyncMap is created only when none
                    // exists yet.
                    if (this.titlelist == null)
                    {
                       this.titlelist = new global::game_common.net_msg.SyncMap();
                    }
                    // The key reader consumes one field header and reads the key as an int32; the
                    // dictionary then holds that key as an object.
                    READKEY fun1 = (subReader) =>
                    {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                    };
                    // The value reader updates entries in place. If the key already maps to a
                    // TitleStruct, that object is read into, so fields missing from the entry keep
                    // their old values; otherwise a new TitleStruct is created.
                    READVALUE fun2 = (map, key, subReader) =>
                    {
                                    var syncMap = map as Dictionary<Object, Object>;
                                    // Storing null for a missing key lets the indexer below read
                                    // the key without throwing KeyNotFoundException.
                                    if (!syncMap.ContainsKey(key))
                                    {
                                        (syncMap)[key] = null;
                                    }
                                    // `as` yields null both when the stored value is null and when
                                    // it is not a TitleStruct, and either case leads to a new
                                    // instance.
                                    global::game_common.net_msg.TitleStruct sv2 = (syncMap)[key] as global::game_common.net_msg.TitleStruct;
                                    subReader.ReadFieldHeader();
                                    // Each value is itself a length-delimited sub-message. It is
                                    // opened after its header and closed with svToken once
                                    // TitleStruct.Read has consumed it.
                                    var svToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                    if (sv2 == null)
                                    {
                                       sv2 = new global::game_common.net_msg.TitleStruct();
                                    }
                                    // Nested values are decoded with Read rather than
                                    // SyncReadFromStream, so nothing inside a TitleStruct records
                                    // update names or dispatches.
                                    sv2.Read(subReader);
                                    (syncMap)[key] = sv2;
                                    ProtoBuf.ProtoReader.EndSubItem(svToken, subReader);
                    };
                    // The callbacks are installed on the map every time field 2 is read, before
                    // titlelist.Read is called.
                    this.titlelist.SetReadKeyFun(fun1);
                    this.titlelist.SetReadValueFun(fun2);
                    this.titlelist.Read(reader);
                    // Ending the sub-item returns the outer reader to the PlayerTitleData fields
                    // that follow the map.
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    // "titlelist" is recorded as one update name for the whole map, not one per
                    // key.
                    this.mUpdateFieldFlag.Add("titlelist");
                    break;
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num, this.mUpdateFieldFlag);
                    break;
                }
            }

            // Dispatch happens once, after all top-level fields, the map included, have been read.
            this.DispatchFieldUpdate();
        }
        /// <summary>
        /// Read
        /// </summary>
        /// <param name="reader">数据来源</param>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // The map is decoded exactly as in SyncReadFromStream, but without update names or
            // dispatch. extend is reset, while an existing titlelist object is kept.
            this.extend = null;

            int num = 0;
            while (( num = reader.ReadFieldHeader()) > 0)
            {
                switch(num)
                {
                    case 1:
                    this.using_id  = reader.ReadInt32();
                    break;
                    case 2:
                    {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    if (this.titlelist == null)
                    {
                       this.titlelist = new global::game_common.net_msg.SyncMap();
                    }
                    READKEY fun3 = (subReader) =>
                    {
                                subReader.ReadFieldHeader();
                                return subReader.ReadInt32();
                    };
                    // Values for keys already in the map are read into the existing TitleStruct;
                    // new keys get a fresh instance.
                    READVALUE fun4 = (map, key, subReader) =>
                    {
                                    var syncMap = map as Dictionary<Object, Object>;
                                    if (!syncMap.ContainsKey(key))
                                    {
                                        (syncMap)[key] = null;
                                    }
                                    global::game_common.net_msg.TitleStruct sv4 = (syncMap)[key] as global::game_common.net_msg.TitleStruct;
                                    subReader.ReadFieldHeader();
                                    var svToken = ProtoBuf.ProtoReader.StartSubItem(subReader);
                                    if (sv4 == null)
                                    {
                                       sv4 = new global::game_common.net_msg.TitleStruct();
                                    }
                                    sv4.Read(subReader);
                                    (syncMap)[key] = sv4;
                                    ProtoBuf.ProtoReader.EndSubItem(svToken, subReader);
                    };
                    this.titlelist.SetReadKeyFun(fun3);
                    this.titlelist.SetReadValueFun(fun4);
                    this.titlelist.Read(reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    break;
                    default:
                    var luaEnv = LuaManager.Instance.LuaEnv;
                      if (this.extend == null)
                      this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                    break;
                }
            }
        }

        /// <summary>
        /// 将对象写入数据流
        /// </summary>
        /// <param name="writer">数据流</param>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // using_id is skipped when it is 0. titlelist is written whenever the map object
            // exists, even if it holds no entries.
            if (this.using_id != 0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(this.using_id, writer);
            }
            if (this.titlelist != null)
            {
                // The map is written as length-delimited field 2: the header uses the String wire
                // type, and StartSubItem and EndSubItem frame the bytes produced by
                // titlelist.Write.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(this.titlelist, writer);
                this.titlelist.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
    }
}
