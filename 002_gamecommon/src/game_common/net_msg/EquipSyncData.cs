/*
 * Synchronizes equipment as two int-keyed maps, one of EquipInfo and one of EquipGridData, over a
 * hand-decoded protobuf stream. Read decodes a complete snapshot. SyncReadFromStream applies an
 * update, marks which map changed and calls DispatchFieldUpdate once at the end. Write emits each
 * non-null map as a length-delimited field. Entries already in a map are read into in place, and
 * field numbers other than 1 and 2 go to the Lua extend table.
 */
namespace game_common.net_msg
{
  using ProtoBuf;
  using ProtoBuf.Net;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using XLua;

  [Serializable, ProtoContractAttribute(Name="EquipSyncData")]
  public class EquipSyncData : SyncObject
  {
    /// <summary>
    /// Lua table for fields other than 1 and 2. It is reset by Read but kept across
    /// SyncReadFromStream calls.
    /// </summary>
    public LuaTable extend;
    [ProtoMember(1, IsRequired=false, Name="equipinfos", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public SyncMap equipinfos;
    [ProtoMember(2, IsRequired=false, Name="equipgriddata", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public SyncMap equipgriddata;
    /// <summary>
    /// Consumes the entry's first field header and returns an Int32, so keys are boxed ints and the
    /// key must be the first field of each entry.
    /// </summary>
    private static READKEY s_funReadMapKey0 = (subReader =>
    {
      subReader.ReadFieldHeader();
      return subReader.ReadInt32();
    });
    /// <summary>
    /// Reuses the EquipInfo already under the key, so updates merge into it. A new key first gets a
    /// null placeholder, then a new EquipInfo. For example, if the map holds key 2, an entry for
    /// key 2 is read into that instance, while an entry for key 9 adds a new one.
    /// </summary>
    private static READVALUE s_funReadMapValue0 = delegate (object map, object key, ProtoReader subReader) {
      Dictionary<object, object> dictionary = map as Dictionary<object, object>;
      if (!dictionary.ContainsKey(key))
      {
        dictionary[key] = null;
      }
      EquipInfo data = dictionary[key] as EquipInfo;
      subReader.ReadFieldHeader();
      SubItemToken token = ProtoReader.StartSubItem(subReader);
      if (data == null)
      {
        data = new EquipInfo();
      }
      data.Read(subReader);
      dictionary[key] = data;
      ProtoReader.EndSubItem(token, subReader);
    };
    private static READKEY s_funReadMapKey1 = (subReader =>
    {
      subReader.ReadFieldHeader();
      return subReader.ReadInt32();
    });
    /// <summary>
    /// Same steps for EquipGridData values. The element is read with Read, not SyncReadFromStream,
    /// so its own field flags are not recorded, and its extend table is reset each time the entry
    /// is read.
    /// </summary>
    private static READVALUE s_funReadMapValue1 = delegate (object map, object key, ProtoReader subReader) {
      Dictionary<object, object> dictionary = map as Dictionary<object, object>;
      if (!dictionary.ContainsKey(key))
      {
        dictionary[key] = null;
      }
      EquipGridData data = dictionary[key] as EquipGridData;
      subReader.ReadFieldHeader();
      SubItemToken token = ProtoReader.StartSubItem(subReader);
      if (data == null)
      {
        data = new EquipGridData();
      }
      data.Read(subReader);
      dictionary[key] = data;
      ProtoReader.EndSubItem(token, subReader);
    };

    public EquipSyncData()
    {
      // Set before any Read, because unknown fields are turned into Lua data using this MsgId.
      base.MsgId = 0x60E08AEB;
    }

    /// <summary>
    /// A map missing from the stream keeps its previous contents, and a map that is present is read
    /// into the existing SyncMap rather than rebuilt.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      this.extend = null;
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
        {
          return;
        }
        switch (num)
        {
          case 1:
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            if (this.equipinfos == null)
            {
              this.equipinfos = new SyncMap();
            }
            // The key and value delegates are installed before every SyncMap.Read because the map
            // parses entries only through them.
            this.equipinfos.SetReadKeyFun(s_funReadMapKey0);
            this.equipinfos.SetReadValueFun(s_funReadMapValue0);
            this.equipinfos.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;
          }
          case 2:
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            if (this.equipgriddata == null)
            {
              this.equipgriddata = new SyncMap();
            }
            this.equipgriddata.SetReadKeyFun(s_funReadMapKey1);
            this.equipgriddata.SetReadValueFun(s_funReadMapValue1);
            this.equipgriddata.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;
          }
          default:
          {
            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Same decoding as Read, plus a flag per field read and one DispatchFieldUpdate after the
    /// loop. It does not reset extend.
    /// </summary>
    public override void SyncReadFromStream(ProtoReader reader)
    {
      while (true)
      {
        int num = reader.ReadFieldHeader();
        if (num <= 0)
        {
          break;
        }
        switch (num)
        {
          case 1:
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            if (this.equipinfos == null)
            {
              this.equipinfos = new SyncMap();
            }
            this.equipinfos.SetReadKeyFun(s_funReadMapKey0);
            this.equipinfos.SetReadValueFun(s_funReadMapValue0);
            this.equipinfos.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            // Only the map's name is flagged; which keys changed inside it is not recorded here.
            base.mUpdateFieldFlag.Add("equipinfos");
            break;
          }
          case 2:
          {
            SubItemToken token = ProtoReader.StartSubItem(reader);
            if (this.equipgriddata == null)
            {
              this.equipgriddata = new SyncMap();
            }
            this.equipgriddata.SetReadKeyFun(s_funReadMapKey1);
            this.equipgriddata.SetReadValueFun(s_funReadMapValue1);
            this.equipgriddata.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            base.mUpdateFieldFlag.Add("equipgriddata");
            break;
          }
          default:
          {
            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
            }
            // Passing mUpdateFieldFlag lets changes to unknown fields be flagged too.
            LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num, base.mUpdateFieldFlag);
            break;
          }
        }
      }
      // Runs once all fields are read, so listeners see both maps already updated.
      base.DispatchFieldUpdate();
    }

    /// <summary>
    /// A null map writes nothing. A non-null map, even an empty one, writes its tag and a
    /// length-prefixed body holding whatever SyncMap.Write emits.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.equipinfos != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(this.equipinfos, writer);
        this.equipinfos.Write(writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      if (this.equipgriddata != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken token2 = ProtoWriter.StartSubItem(this.equipgriddata, writer);
        this.equipgriddata.Write(writer);
        ProtoWriter.EndSubItem(token2, writer);
      }
    }
  }
}
