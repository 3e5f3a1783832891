/*
 * Manual data objects that can be decoded either as a whole or as incremental sync updates, plus
 * their registration with MsgFactory. A ManualStruct holds five int stats. A ManualData holds a
 * SyncMap of ManualStruct values keyed by int, and the map is decoded through key and value
 * callbacks installed just before reading. Each type has two decoders: Read loads plainly and
 * clears the Lua extension table, while SyncReadFromStream keeps extend, records the name of every
 * field it touches in mUpdateFieldFlag, and then calls DispatchFieldUpdate once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using LuaInterface = XLua;
namespace game_common.net_msg
{
    public class Manual_register
    {
        /// <summary>
        /// Registers both sync types with MsgFactory, using the same ids their constructors set.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<ManualStruct>(4283017013u);
            MsgFactory.RegCreator<ManualData>(1522256869u);
        }
    }

    /// <summary>
    /// Holds five int fields: id, quality, level, strength_exp and score, on field numbers 1 to 5.
    /// Each is encoded as a varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ManualStruct")]
  public class ManualStruct : SyncObject
  {
    public ManualStruct()
    {
            this.MsgId = 4283017013u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int quality = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"strength_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int strength_exp = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int score = default(int);
    public LuaInterface.LuaTable extend = null;

    /// <summary>
    /// The sync decoder applies only the fields present in the stream and leaves all other members
    /// untouched. Unlike Read, it does not clear extend, so unknown fields from earlier updates
    /// stay in the table.
    /// </summary>
    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            id = reader.ReadInt32();
                // Each decoded field adds its own name to mUpdateFieldFlag, so the later dispatch
                // sees exactly which members this update changed.
                mUpdateFieldFlag.Add("id");
            break;
          case 2:
            quality = reader.ReadInt32();
                mUpdateFieldFlag.Add("quality");
            break;
          case 3:
            level = reader.ReadInt32();
                mUpdateFieldFlag.Add("level");
            break;
          case 4:
            strength_exp = reader.ReadInt32();
                mUpdateFieldFlag.Add("strength_exp");
            break;
          case 5:
            score = reader.ReadInt32();
                mUpdateFieldFlag.Add("score");
            break;
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            // Unknown fields go through the sync variant of the Lua reader, which is also given
            // mUpdateFieldFlag.
            LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field, mUpdateFieldFlag);
            break;
        }
      }
      // Dispatch runs once, after the whole update has been applied, rather than once per field.
      DispatchFieldUpdate();
    }
    /// <summary>
    /// The plain decoder fills the same five fields as the sync decoder but records no update flags
    /// and triggers no dispatch.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            id = reader.ReadInt32();
            break;
          case 2:
            quality = reader.ReadInt32();
            break;
          case 3:
            level = reader.ReadInt32();
            break;
          case 4:
            strength_exp = reader.ReadInt32();
            break;
          case 5:
            score = reader.ReadInt32();
            break;
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field);
            break;
        }
      }
    }
    /// <summary>
    /// Fields equal to 0 are omitted. For example, a ManualStruct with only level = 2 encodes as
    /// field 3 alone.
    /// </summary>
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(id, writer);
      }
      if (quality != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(quality, writer);
      }
      if (level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      }
      if (strength_exp != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(strength_exp, writer);
      }
      if (score != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(score, writer);
      }
    }
  }

    /// <summary>
    /// Wraps the collection of manuals as one SyncMap on field 1. Keys are int32 and each value is
    /// a ManualStruct.
    /// </summary>
    [Serializable, ProtoContract(Name = @"ManualData")]
  public class ManualData : SyncObject
  {
    public ManualData()
    {
            this.MsgId = 1522256869u;
    }

    /// <summary>
    /// Starts out null. Both decoders create the map when field 1 first arrives, and Write sends
    /// nothing while it is null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"manuallist", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [DefaultValue(null)]
    public SyncMap manuallist = default(SyncMap);
    public LuaInterface.LuaTable extend = null;

    public override void SyncReadFromStream(ProtoBuf.ProtoReader reader)
    {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              // The whole map is one length-delimited sub-item, so the map reader is bounded to
              // that span.
              var entity__manuallist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              // An existing map is reused rather than replaced, so entries not present in this
              // update remain where they were.
              if (this.manuallist == null)
                this.manuallist = new SyncMap();
              // The key callback reads one field header, ignores its number, and returns the next
              // int32 boxed as an object. It therefore relies on the key coming first in each
              // entry.
              READKEY manuallist_rk = delegate (ProtoReader subReader)
              {
                 subReader.ReadFieldHeader();
                 return (object)subReader.ReadInt32();
              };
              // The value callback reads one header and then a ManualStruct sub-item. It reuses
              // the object already stored under that key, or creates a new one, and stores the
              // result back. For example, with key 7 and an existing entry, only the fields sent
              // for key 7 are overwritten.
              READVALUE manuallist_rv = delegate (object map, object key, ProtoReader subReader)
              {
                Dictionary<object, object> tmpMap = map as Dictionary<object, object>;
                // A null placeholder is inserted first so that the indexer read below does not
                // throw for a key the map has not seen before.
                if (!tmpMap.ContainsKey(key))
                  tmpMap[key] = null;
                ManualStruct tmpValue = tmpMap[key] as ManualStruct;
                subReader.ReadFieldHeader();
                var reader1 = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                if (tmpValue == null)
                  tmpValue = new game_common.net_msg.ManualStruct();
                // The nested value is decoded with the plain Read, so per-field update flags are
                // recorded on ManualData as a whole ("manuallist"), not on each ManualStruct.
                tmpValue.Read(subReader);
                tmpMap[key] = tmpValue;
                global::ProtoBuf.ProtoReader.EndSubItem(reader1, subReader);
              };
              // Both callbacks are installed on the map right before its Read runs, so that Read
              // uses the decoders written above.
              this.manuallist.SetReadKeyFun(manuallist_rk);
              this.manuallist.SetReadValueFun(manuallist_rv);
              this.manuallist.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(entity__manuallist, reader);
                // The whole map is flagged as a single updated field once its sub-item has been
                // fully read.
                mUpdateFieldFlag.Add("manuallist");
              break;
            }
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field, mUpdateFieldFlag);
            break;
        }
      }
      DispatchFieldUpdate();
    }
    /// <summary>
    /// Decodes the map the same way as the sync decoder, but clears extend first and records no
    /// flags.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            {
              var entity__manuallist = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              if (this.manuallist == null)
                this.manuallist = new SyncMap();
              READKEY manuallist_rk = delegate (ProtoReader subReader)
              {
                 subReader.ReadFieldHeader();
                 return (object)subReader.ReadInt32();
              };
              READVALUE manuallist_rv = delegate (object map, object key, ProtoReader subReader)
              {
                Dictionary<object, object> tmpMap = map as Dictionary<object, object>;
                if (!tmpMap.ContainsKey(key))
                  tmpMap[key] = null;
                ManualStruct tmpValue = tmpMap[key] as ManualStruct;
                subReader.ReadFieldHeader();
                var reader1 = global::ProtoBuf.ProtoReader.StartSubItem(subReader);
                if (tmpValue == null)
                  tmpValue = new game_common.net_msg.ManualStruct();
                tmpValue.Read(subReader);
                tmpMap[key] = tmpValue;
                global::ProtoBuf.ProtoReader.EndSubItem(reader1, subReader);
              };
              this.manuallist.SetReadKeyFun(manuallist_rk);
              this.manuallist.SetReadValueFun(manuallist_rv);
              this.manuallist.Read(reader);
              global::ProtoBuf.ProtoReader.EndSubItem(entity__manuallist, reader);
              break;
            }
          default:
          XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
              this.extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
            LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, this.extend, this.MsgId, field);
            break;
        }
      }
    }

    /// <summary>
    /// The map is written as field 1 in a length-delimited sub-item that wraps SyncMap.Write. A
    /// null map writes nothing.
    /// </summary>
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if(this.manuallist != null)
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
        var writer_manuallist_wrapped = global::ProtoBuf.ProtoWriter.StartSubItem(this.manuallist, writer);
        this.manuallist.Write(writer);
        global::ProtoBuf.ProtoWriter.EndSubItem(writer_manuallist_wrapped, writer);
      }
    }

  }

}
