/*
 * Defines protobuf message classes that read and write themselves field by field through
 * ProtoReader and ProtoWriter, plus helper classes that copy or merge them. KunData and KunRecord
 * derive from SyncObject and have two read paths: Read fills the object from a full message, while
 * SyncReadFromStream applies a partial update, records each changed field name in mUpdateFieldFlag
 * and then calls DispatchFieldUpdate once. KunRecord nests KunData values inside a SyncMap keyed
 * by unsigned integers. The Msg-derived classes are registered with MsgFactory under the same ids
 * their constructors assign to MsgId. Any field number a class does not declare is read into a Lua
 * table on that object.
 */
namespace game_common.net_msg
{
  using System;
  using System.Collections.Generic;
  using System.Net.Sockets;
  using System.ComponentModel;
  using ProtoBuf;


  /// <summary>
  /// Holds three integers under protobuf field numbers 1 to 3. Read and Write below match on the
  /// field numbers alone and never consult the ProtoMember names or DataFormat attributes, so those
  /// must be kept in step with the switch cases by hand.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="KunData")]
  [System.SerializableAttribute()]
  public class KunData : global::ProtoBuf.Net.SyncObject
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star;

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="section", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int section;

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="kun_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kun_id;

    /// <summary>
    /// Collects fields whose numbers this class does not declare, as a Lua table created on the
    /// first such field. It stays null when every field in the input is known, and Write never
    /// emits it.
    /// </summary>
    public XLua.LuaTable extend;
      
    public KunData()
    {
      // The same id is passed as this.MsgId to every LuaProtoUtility call below.
      this.MsgId = 314709921;
    }
    
    /// <summary>
    /// Applies an incremental update: only fields present in the stream are overwritten, and each
    /// one's name is added to mUpdateFieldFlag. For example, a stream holding only field 2 with
    /// value 4 sets section to 4, leaves star and kun_id as they were and flags only "section".
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
      var fieldNumber = 0;
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is what
      // ends the loop.
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.star = reader.ReadInt32();
            mUpdateFieldFlag.Add("star");
            break;
          case 2: 
            this.section = reader.ReadInt32();
            mUpdateFieldFlag.Add("section");
            break;
          case 3: 
            this.kun_id = reader.ReadInt32();
            mUpdateFieldFlag.Add("kun_id");
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            // Unlike Read, extend is not reset on this path, so undeclared fields from earlier
            // updates stay in the table and new ones are added to it. SyncReadFieldItem also
            // receives mUpdateFieldFlag.
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber, mUpdateFieldFlag);
            break;
          }
        }
      }
      // Called once, after the loop, so it runs with every changed name of this update already in
      // mUpdateFieldFlag.
      DispatchFieldUpdate();
    }

    /// <summary>
    /// Reads a complete message without flagging or dispatching anything. Fields missing from the
    /// stream keep their current values, so on a fresh object they stay 0.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      // Dropping the previous table means a reused object ends up with only the undeclared fields
      // of this message, not those of an earlier one.
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.star = reader.ReadInt32();
            break;
          case 2: 
            this.section = reader.ReadInt32();
            break;
          case 3: 
            this.kun_id = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Emits each field as a varint only when it is non-zero, so a zero value is never sent and a
    /// reader keeps whatever it had. For example, star=0, section=3 and kun_id=12 writes only
    /// fields 2 and 3.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.star != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.star, writer);
      }
      if(this.section != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.section, writer);
      }
      if(this.kun_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.kun_id, writer);
      }
    }
  }

  /// <summary>
  /// Adds the map kuns, holding KunData entries under unsigned integer keys, to two integer fields.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="KunRecord")]
  [System.SerializableAttribute()]
  public class KunRecord : global::ProtoBuf.Net.SyncObject
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_show;

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="kun_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kun_id;

    /// <summary>
    /// Stays null until field 3 is read or a helper assigns it. Write skips it while null.
    /// </summary>
    [global::System.ComponentModel.DefaultValueAttribute(null)]
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name="kuns", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public SyncMap kuns;

    public XLua.LuaTable extend;
      
    public KunRecord()
    {
      this.MsgId = 3315577613;
    }
    
    /// <summary>
    /// Uses the same incremental scheme as KunData. The map is flagged as a whole under "kuns", and
    /// its entries are decoded with the plain Read of KunData, so individual entries add nothing to
    /// mUpdateFieldFlag.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader) {
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.is_show = reader.ReadInt32();
            mUpdateFieldFlag.Add("is_show");
            break;
          case 2: 
            this.kun_id = reader.ReadInt32();
            mUpdateFieldFlag.Add("kun_id");
            break;
          case 3: 
          {
            // Field 3 is length-delimited. StartSubItem limits the reader to the map's bytes, and
            // EndSubItem must follow SyncMap.Read so that reading resumes at the next field of
            // KunRecord.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The existing map instance is kept; a new one is made only when none exists yet.
            if(this.kuns == null) { this.kuns = new SyncMap(); } 
            // Reads one field header without checking its number and decodes the next varint as a
            // uint, so keys are stored boxed as uint. Lookups must therefore use a boxed uint,
            // because a boxed int 7 is not equal to a boxed uint 7.
            var readKey = new READKEY(
              (ProtoReader subReader) =>
              {
                subReader.ReadFieldHeader();
                return subReader.ReadUInt32() as System.Object;
              }
            );
            var readValue = new READVALUE(
              (System.Object map, System.Object key, ProtoReader subReader) => 
              {
                // An entry that already holds a KunData is reused and read in place, so fields
                // absent from the incoming value keep their old values. For example, an entry with
                // star=3 and section=2 that receives only star=4 ends with star=4 and section=2. A
                // missing key is first set to null so the indexer read below does not throw.
                var m = map as Dictionary<System.Object, System.Object>;
                if(!m.ContainsKey(key)) { m[key] = null; }
                var elem = m[key] as KunData;
                subReader.ReadFieldHeader();
                // The value is itself a nested message, so it gets its own sub-item token, which
                // must be closed before the map entry ends.
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                if(elem == null) { elem = new KunData(); } elem.Read(subReader); m[key] = elem;
                ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
              }
            );
            kuns.SetReadKeyFun(readKey);
            kuns.SetReadValueFun(readValue);
            kuns.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            mUpdateFieldFlag.Add("kuns");
            break;
          }
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.SyncReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber, mUpdateFieldFlag);
            break;
          }
        }
      }
      DispatchFieldUpdate();
    }

    /// <summary>
    /// Full read. The map is decoded exactly as in SyncReadFromStream, but nothing is flagged or
    /// dispatched.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.is_show = reader.ReadInt32();
            break;
          case 2: 
            this.kun_id = reader.ReadInt32();
            break;
          case 3: 
          {
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            if(this.kuns == null) { this.kuns = new SyncMap(); } 
            var readKey = new READKEY(
              (ProtoReader subReader) =>
              {
                subReader.ReadFieldHeader();
                return subReader.ReadUInt32() as System.Object;
              }
            );
            var readValue = new READVALUE(
              (System.Object map, System.Object key, ProtoReader subReader) => 
              {
                var m = map as Dictionary<System.Object, System.Object>;
                if(!m.ContainsKey(key)) { m[key] = null; }
                var elem = m[key] as KunData;
                subReader.ReadFieldHeader();
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(subReader);
                if(elem == null) { elem = new KunData(); } elem.Read(subReader); m[key] = elem;
                ProtoBuf.ProtoReader.EndSubItem(token1, subReader);
              }
            );
            kuns.SetReadKeyFun(readKey);
            kuns.SetReadValueFun(readValue);
            kuns.Read(reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            break;
          }
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// Integers are written only when non-zero. The map is written as one length-delimited field 3
    /// whenever it is non-null, even when it is empty, and SyncMap.Write produces its contents.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.is_show != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.is_show, writer);
      }
      if(this.kun_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.kun_id, writer);
      }
      if(this.kuns != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        var token = global::ProtoBuf.ProtoWriter.StartSubItem(this.kuns, writer);
        kuns.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
      }
    }
  }

  /// <summary>
  /// Pairs each Msg-derived type of this file with an id. Every id here equals the MsgId set in
  /// that type's constructor, so the two must be changed together.
  /// </summary>
  public class KunMsg_register
  {
    public static void Register()
    {
      MsgFactory.RegCreator<KunItems>(2496363317);
      MsgFactory.RegCreator<MsgRequestOpenKun>(2665251781);
      MsgFactory.RegCreator<MsgRequestKunUpStar>(2057802859);
      MsgFactory.RegCreator<MsgRequestKunUpSection>(2115277542);
      MsgFactory.RegCreator<MsgRequestKunResolve>(2299617653);
      MsgFactory.RegCreator<MsgRequestKunShow>(2709687722);
    }
  }


  /// <summary>
  /// An item id and count pair; MsgRequestKunResolve carries a list of these.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="KunItems")]
  [System.SerializableAttribute()]
  public class KunItems : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int item_id;

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int num;

    public XLua.LuaTable extend;
      
    public KunItems()
    {
      this.MsgId = 2496363317;
    }
    
    /// <summary>
    /// A field absent from the stream keeps its previous value, and extend is rebuilt from scratch.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.item_id = reader.ReadInt32();
            break;
          case 2: 
            this.num = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// A zero item_id or num is left out of the output, so an all-zero item writes no bytes.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.item_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
      }
      if(this.num != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
      }
    }
  }

  /// <summary>
  /// Carries a single kun_id as field 1.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="MsgRequestOpenKun")]
  [System.SerializableAttribute()]
  public class MsgRequestOpenKun : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="kun_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kun_id;

    public XLua.LuaTable extend;
      
    public MsgRequestOpenKun()
    {
      this.MsgId = 2665251781;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.kun_id = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// A kun_id of 0 produces an empty message body.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.kun_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.kun_id, writer);
      }
    }
  }

  /// <summary>
  /// Same single-field layout as MsgRequestOpenKun, under its own MsgId.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="MsgRequestKunUpStar")]
  [System.SerializableAttribute()]
  public class MsgRequestKunUpStar : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="kun_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kun_id;

    public XLua.LuaTable extend;
      
    public MsgRequestKunUpStar()
    {
      this.MsgId = 2057802859;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.kun_id = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    /// <summary>
    /// As with the other single-field requests, a zero kun_id writes nothing.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.kun_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.kun_id, writer);
      }
    }
  }

  /// <summary>
  /// Same single-field layout, under its own MsgId.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="MsgRequestKunUpSection")]
  [System.SerializableAttribute()]
  public class MsgRequestKunUpSection : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="kun_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int kun_id;

    public XLua.LuaTable extend;
      
    public MsgRequestKunUpSection()
    {
      this.MsgId = 2115277542;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.kun_id = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.kun_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.kun_id, writer);
      }
    }
  }

  [global::ProtoBuf.ProtoContract(Name="MsgRequestKunResolve")]
  [System.SerializableAttribute()]
  public class MsgRequestKunResolve : global::ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Repeated field 1, starting as an empty list. Write treats null and empty alike and emits
    /// nothing for either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<global::game_common.net_msg.KunItems> items = new global::System.Collections.Generic.List<global::game_common.net_msg.KunItems>();

    public XLua.LuaTable extend;
      
    public MsgRequestKunResolve()
    {
      this.MsgId = 2299617653;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            // The number is captured so that the do-while below keeps consuming entries only while
            // the next header repeats it.
            var fieldNumber_items = reader.FieldNumber;
            // Clearing at the start of the run means reading into a reused object replaces its
            // entries instead of appending to them.
            items.Clear();
            do
            {
              // Each entry is its own length-delimited sub-message; the token brackets
              // KunItems.Read so that it stops at the end of that entry.
              var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              var item = new global::game_common.net_msg.KunItems();
              item.Read(reader);
              items.Add(item);
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }while(reader.TryReadFieldHeader(fieldNumber_items));
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.items != null)
      {
        foreach(var item in this.items)
        {
          // Each element gets its own field 1 header and length prefix, which is the repeated form
          // the Read loop above consumes.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          var token_items = global::ProtoBuf.ProtoWriter.StartSubItem((object)item, writer);
          item.Write(writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_items, writer);
        }
      }
    }
  }

  /// <summary>
  /// Carries is_show as field 1; 0 is never written.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name="MsgRequestKunShow")]
  [System.SerializableAttribute()]
  public class MsgRequestKunShow : global::ProtoBuf.Net.Msg
  {

    [global::System.ComponentModel.DefaultValueAttribute(default(int))]
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int is_show;

    public XLua.LuaTable extend;
      
    public MsgRequestKunShow()
    {
      this.MsgId = 2709687722;
    }
    
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      extend = null;
      var fieldNumber = 0;
      while((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch(fieldNumber)
        {
          case 1: 
            this.is_show = reader.ReadInt32();
            break;
          default: 
          {
            var env = LuaManager.Instance.LuaEnv;
            if(extend == null) {extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);}
            LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, fieldNumber);
            break;
          }
        }
      }
    }
    
    public override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.is_show != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.is_show, writer);
      }
    }
  }

  public class KunItemsHelper {
    /// <summary>
    /// Copy assigns every field, zeros included.
    /// </summary>
    public static void Copy(KunItems dest, KunItems src)
    {
      dest.item_id = src.item_id;
      dest.num = src.num;
    }


    /// <summary>
    /// Zero counts as unset: with src.num=0, Merge leaves dest.num untouched, whereas Copy would
    /// set it to 0.
    /// </summary>
    public static void Merge(KunItems dest, KunItems src)
    {
      if (src.item_id != default(int)) dest.item_id = src.item_id;
      if (src.num != default(int)) dest.num = src.num;
    }
  }

  public class MsgRequestOpenKunHelper {
    public static void Copy(MsgRequestOpenKun dest, MsgRequestOpenKun src)
    {
      dest.kun_id = src.kun_id;
    }


    public static void Merge(MsgRequestOpenKun dest, MsgRequestOpenKun src)
    {
      if (src.kun_id != default(int)) dest.kun_id = src.kun_id;
    }
  }

  public class MsgRequestKunUpStarHelper {
    public static void Copy(MsgRequestKunUpStar dest, MsgRequestKunUpStar src)
    {
      dest.kun_id = src.kun_id;
    }


    public static void Merge(MsgRequestKunUpStar dest, MsgRequestKunUpStar src)
    {
      if (src.kun_id != default(int)) dest.kun_id = src.kun_id;
    }
  }

  public class MsgRequestKunUpSectionHelper {
    public static void Copy(MsgRequestKunUpSection dest, MsgRequestKunUpSection src)
    {
      dest.kun_id = src.kun_id;
    }


    public static void Merge(MsgRequestKunUpSection dest, MsgRequestKunUpSection src)
    {
      if (src.kun_id != default(int)) dest.kun_id = src.kun_id;
    }
  }

  public class MsgRequestKunResolveHelper {
    public static void Copy(MsgRequestKunResolve dest, MsgRequestKunResolve src)
    {
      // Fresh KunItems instances are created, so dest never shares element objects with src.
      dest.items.Clear();
      foreach(var item1 in src.items)
      {
         var item2 = new global::game_common.net_msg.KunItems();
         game_common.net_msg.KunItemsHelper.Copy(item2, item1);
         dest.items.Add(item2);
      }
    }


    /// <summary>
    /// Behaves exactly like Copy: dest.items is cleared and refilled with copies, so an empty src
    /// list empties dest.
    /// </summary>
    public static void Merge(MsgRequestKunResolve dest, MsgRequestKunResolve src)
    {
      dest.items.Clear();
      foreach(var item1 in src.items)
      {
         var item2 = new global::game_common.net_msg.KunItems();
         game_common.net_msg.KunItemsHelper.Copy(item2, item1);
         dest.items.Add(item2);
      }
    }
  }

  public class MsgRequestKunShowHelper {
    public static void Copy(MsgRequestKunShow dest, MsgRequestKunShow src)
    {
      dest.is_show = src.is_show;
    }


    public static void Merge(MsgRequestKunShow dest, MsgRequestKunShow src)
    {
      // A src.is_show of 0 never overwrites dest.
      if (src.is_show != default(int)) dest.is_show = src.is_show;
    }
  }

  public class KunDataHelper {
    public static void Copy(KunData dest, KunData src)
    {
      dest.star = src.star;
      dest.section = src.section;
      dest.kun_id = src.kun_id;
    }


    /// <summary>
    /// With src star=0 and section=5, Merge keeps dest.star and sets dest.section to 5.
    /// </summary>
    public static void Merge(KunData dest, KunData src)
    {
      if (src.star != default(int)) dest.star = src.star;
      if (src.section != default(int)) dest.section = src.section;
      if (src.kun_id != default(int)) dest.kun_id = src.kun_id;
    }
  }

  public class KunRecordHelper {
    public static void Copy(KunRecord dest, KunRecord src)
    {
      dest.is_show = src.is_show;
      dest.kun_id = src.kun_id;
      // A null source map clears dest.kuns. Otherwise dest keeps its own SyncMap instance, created
      // if absent, and SyncMapHelper.Copy fills it.
      if (src.kuns == null) { dest.kuns = null; } else {
        if (dest.kuns == null) { dest.kuns = new SyncMap(); }
        SyncMapHelper.Copy(dest.kuns, src.kuns);
      }
    }


    public static void Merge(KunRecord dest, KunRecord src)
    {
      if (src.is_show != default(int)) dest.is_show = src.is_show;
      if (src.kun_id != default(int)) dest.kun_id = src.kun_id;
      // Unlike Copy, a null source map leaves dest.kuns unchanged.
      if (src.kuns != null) {
        if (dest.kuns == null) { dest.kuns = new SyncMap(); }
        SyncMapHelper.Merge(dest.kuns, src.kuns);
      }
    }
  }

}
