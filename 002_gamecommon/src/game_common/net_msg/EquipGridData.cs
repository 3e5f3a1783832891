/*
 * Holds the state of one equipment grid slot and moves it to and from a protobuf stream with
 * hand-written ProtoReader and ProtoWriter code. Read fills the object from a full message.
 * SyncReadFromStream applies an incremental update, records which fields changed and then
 * dispatches them, and Write emits only non-default fields. The three map fields are decoded by
 * SyncMap through the static key and value delegates, which are installed before each map read.
 * Field numbers the class does not handle go to Lua and land in the extend table, which needs the
 * MsgId set by the constructor.
 */
namespace game_common.net_msg
{
  using ProtoBuf;
  using ProtoBuf.Net;
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using XLua;

  [Serializable, ProtoContractAttribute(Name="EquipGridData")]
  public class EquipGridData : SyncObject
  {
    /// <summary>
    /// Lua table that collects fields numbered outside 1 to 10. It is created on the first such
    /// field, set back to null at the start of Read, and left as it is by SyncReadFromStream.
    /// </summary>
    public LuaTable extend;
    /// <summary>
    /// The ProtoMember numbers are the wire tags that Read, SyncReadFromStream and Write switch on
    /// by hand, so changing one means changing all three places to match.
    /// </summary>
    [ProtoMember(1, IsRequired=false, Name="grid_index", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint grid_index = 0;
    [ProtoMember(2, IsRequired=false, Name="strength_level", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint strength_level = 0;
    /// <summary>
    /// Decoded with s_funReadMapKey0 and s_funReadMapValue0, so entries are int keys with StoneInfo
    /// values. It stays null until the field first arrives, and Write leaves out a null map.
    /// </summary>
    [ProtoMember(3, IsRequired=false, Name="stonelist", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public SyncMap stonelist;
    /// <summary>
    /// Decoded with s_funReadMapKey1 and s_funReadMapValue1, giving int keys with EquipExtendData
    /// values.
    /// </summary>
    [ProtoMember(4, IsRequired=false, Name="extendattrlist", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public SyncMap extendattrlist;
    /// <summary>
    /// Nested message, created on demand when field 5 is first read and reused on later reads.
    /// </summary>
    [ProtoMember(5, IsRequired=false, Name="perfectattr", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public AttrInfo perfectattr;
    [ProtoMember(6, IsRequired=false, Name="stone_refine_exp", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint stone_refine_exp = 0;
    [ProtoMember(7, IsRequired=false, Name="stone_refine_lvl", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint stone_refine_lvl = 0;
    [ProtoMember(8, IsRequired=false, Name="zhuling_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint zhuling_id = 0;
    [ProtoMember(9, IsRequired=false, Name="duanhun_id", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
    public uint duanhun_id = 0;
    /// <summary>
    /// Decoded with s_funReadMapKey2 and s_funReadMapValue2, with the same int-to-StoneInfo shape
    /// as stonelist.
    /// </summary>
    [ProtoMember(10, IsRequired=false, Name="jadestonelist", DataFormat=DataFormat.Default), DefaultValue((string) null)]
    public SyncMap jadestonelist = null;
    /// <summary>
    /// Reads an entry key: it consumes the entry's first field header and returns the value as an
    /// Int32, so the map's keys are boxed ints and the key has to come first in each entry.
    /// </summary>
    private static READKEY s_funReadMapKey0 = (subReader =>
    {
      subReader.ReadFieldHeader();
      return subReader.ReadInt32();
    });
    /// <summary>
    /// Value reader for stonelist. It reuses the StoneInfo already stored under the key, so an
    /// update merges into the existing entry. For example, if the map holds key 3, an entry for key
    /// 3 is read into that same instance. An entry for key 7, which is absent, adds a null
    /// placeholder and then a new StoneInfo stored at 7.
    /// </summary>
    private static READVALUE s_funReadMapValue0 = delegate (object map, object key, ProtoReader subReader) {
      Dictionary<object, object> dictionary = map as Dictionary<object, object>;
      if (!dictionary.ContainsKey(key))
      {
        // The placeholder makes the indexer read below valid for a key that is new.
        dictionary[key] = null;
      }
      // The as cast gives null both for the placeholder and for a value of another type, and
      // either case gets a fresh instance below.
      StoneInfo data = dictionary[key] as StoneInfo;
      subReader.ReadFieldHeader();
      // The value is length-delimited, so StartSubItem confines data.Read to this entry's bytes.
      SubItemToken token = ProtoReader.StartSubItem(subReader);
      if (data == null)
      {
        data = new StoneInfo();
      }
      data.Read(subReader);
      // Storing back replaces the null placeholder; for a reused instance it writes the same
      // object again.
      dictionary[key] = data;
      // The token must be the one from StartSubItem so the reader ends up just past this value.
      ProtoReader.EndSubItem(token, subReader);
    };
    /// <summary>
    /// Same key reading as s_funReadMapKey0, used for extendattrlist.
    /// </summary>
    private static READKEY s_funReadMapKey1 = (subReader =>
    {
      subReader.ReadFieldHeader();
      return subReader.ReadInt32();
    });
    /// <summary>
    /// Same reuse-or-create steps as s_funReadMapValue0, but for the EquipExtendData entries of
    /// extendattrlist.
    /// </summary>
    private static READVALUE s_funReadMapValue1 = delegate (object map, object key, ProtoReader subReader) {
      Dictionary<object, object> dictionary = map as Dictionary<object, object>;
      if (!dictionary.ContainsKey(key))
      {
        dictionary[key] = null;
      }
      EquipExtendData data = dictionary[key] as EquipExtendData;
      subReader.ReadFieldHeader();
      SubItemToken token = ProtoReader.StartSubItem(subReader);
      if (data == null)
      {
        data = new EquipExtendData();
      }
      data.Read(subReader);
      dictionary[key] = data;
      ProtoReader.EndSubItem(token, subReader);
    };
    /// <summary>
    /// Key reader for jadestonelist, with the same steps as the other two.
    /// </summary>
    private static READKEY s_funReadMapKey2 = (subReader =>
    {
      subReader.ReadFieldHeader();
      return subReader.ReadInt32();
    });
    /// <summary>
    /// Identical steps to s_funReadMapValue0, kept as a separate delegate for jadestonelist.
    /// </summary>
    private static READVALUE s_funReadMapValue2 = delegate (object map, object key, ProtoReader subReader) {
      Dictionary<object, object> dictionary = map as Dictionary<object, object>;
      if (!dictionary.ContainsKey(key))
      {
        dictionary[key] = null;
      }
      StoneInfo data = dictionary[key] as StoneInfo;
      subReader.ReadFieldHeader();
      SubItemToken token = ProtoReader.StartSubItem(subReader);
      if (data == null)
      {
        data = new StoneInfo();
      }
      data.Read(subReader);
      dictionary[key] = data;
      ProtoReader.EndSubItem(token, subReader);
    };

    public EquipGridData()
    {
      // LuaProtoUtility uses MsgId to build and fill the extend table for unknown fields, so it
      // has to be set before any Read.
      base.MsgId = 0x35330D68;
    }

    /// <summary>
    /// Decodes a full message by looping over field headers until ReadFieldHeader returns 0 or less
    /// at the end of the current item. Known fields missing from the stream keep whatever value the
    /// object already had. Existing maps and perfectattr are read into rather than replaced.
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
        SubItemToken token;
        switch (num)
        {
          case 1:
            this.grid_index = reader.ReadUInt32();
            break;

          case 2:
            this.strength_level = reader.ReadUInt32();
            break;

          case 3:
            // Map fields are length-delimited: StartSubItem limits the reader to this field so
            // SyncMap.Read stops at its end, and EndSubItem moves past it.
            token = ProtoReader.StartSubItem(reader);
            if (this.stonelist == null)
            {
              this.stonelist = new SyncMap();
            }
            // SyncMap decodes entries only through these delegates, so they are installed before
            // every SyncMap.Read.
            this.stonelist.SetReadKeyFun(s_funReadMapKey0);
            this.stonelist.SetReadValueFun(s_funReadMapValue0);
            this.stonelist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;

          case 4:
            token = ProtoReader.StartSubItem(reader);
            if (this.extendattrlist == null)
            {
              this.extendattrlist = new SyncMap();
            }
            this.extendattrlist.SetReadKeyFun(s_funReadMapKey1);
            this.extendattrlist.SetReadValueFun(s_funReadMapValue1);
            this.extendattrlist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;

          case 5:
            token = ProtoReader.StartSubItem(reader);
            if (this.perfectattr == null)
            {
              this.perfectattr = new AttrInfo();
            }
            // perfectattr decodes its own fields; a missing instance is created first so a partial
            // message still yields an object.
            this.perfectattr.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;

          case 6:
            this.stone_refine_exp = reader.ReadUInt32();
            break;

          case 7:
            this.stone_refine_lvl = reader.ReadUInt32();
            break;

          case 8:
            this.zhuling_id = reader.ReadUInt32();
            break;

          case 9:
            this.duanhun_id = reader.ReadUInt32();
            break;

          case 10:
            token = ProtoReader.StartSubItem(reader);
            if (this.jadestonelist == null)
            {
              this.jadestonelist = new SyncMap();
            }
            this.jadestonelist.SetReadKeyFun(s_funReadMapKey2);
            this.jadestonelist.SetReadValueFun(s_funReadMapValue2);
            this.jadestonelist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            break;

          default:
          {
            // Unknown field numbers are decoded through the shared Lua environment. The table is
            // made once per Read and reused for any further unknown fields.
            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
            }
            // The reader sits just after the header of field num, and ReadFieldItem gets MsgId and
            // num to decode the value into extend.
            LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num);
            break;
          }
        }
      }
    }

    /// <summary>
    /// Applies an incremental update with the same decoding as Read, but each field it reads adds
    /// its name to mUpdateFieldFlag. DispatchFieldUpdate then runs once after the loop, so all
    /// changes of one update are reported together. Unlike Read, it does not reset extend.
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
        SubItemToken token;
        switch (num)
        {
          case 1:
            this.grid_index = reader.ReadUInt32();
            // The flag is added after the new value is stored, so dispatch sees updated fields.
            base.mUpdateFieldFlag.Add("grid_index");
            break;

          case 2:
            this.strength_level = reader.ReadUInt32();
            base.mUpdateFieldFlag.Add("strength_level");
            break;

          case 3:
            token = ProtoReader.StartSubItem(reader);
            if (this.stonelist == null)
            {
              this.stonelist = new SyncMap();
            }
            this.stonelist.SetReadKeyFun(s_funReadMapKey0);
            this.stonelist.SetReadValueFun(s_funReadMapValue0);
            // Maps are decoded with SyncMap.Read here too, so individual map entries are not
            // flagged, only the map name below.
            this.stonelist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            base.mUpdateFieldFlag.Add("stonelist");
            break;

          case 4:
            token = ProtoReader.StartSubItem(reader);
            if (this.extendattrlist == null)
            {
              this.extendattrlist = new SyncMap();
            }
            this.extendattrlist.SetReadKeyFun(s_funReadMapKey1);
            this.extendattrlist.SetReadValueFun(s_funReadMapValue1);
            this.extendattrlist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            base.mUpdateFieldFlag.Add("extendattrlist");
            break;

          case 5:
            token = ProtoReader.StartSubItem(reader);
            if (this.perfectattr == null)
            {
              this.perfectattr = new AttrInfo();
            }
            // Only perfectattr uses its own SyncReadFromStream, so changes inside it are tracked
            // by that nested object as well.
            this.perfectattr.SyncReadFromStream(reader);
            ProtoReader.EndSubItem(token, reader);
            base.mUpdateFieldFlag.Add("perfectattr");
            break;

          case 6:
            this.stone_refine_exp = reader.ReadUInt32();
            base.mUpdateFieldFlag.Add("stone_refine_exp");
            break;

          case 7:
            this.stone_refine_lvl = reader.ReadUInt32();
            base.mUpdateFieldFlag.Add("stone_refine_lvl");
            break;

          case 8:
            this.zhuling_id = reader.ReadUInt32();
            base.mUpdateFieldFlag.Add("zhuling_id");
            break;

          case 9:
            this.duanhun_id = reader.ReadUInt32();
            base.mUpdateFieldFlag.Add("duanhun_id");
            break;

          case 10:
            token = ProtoReader.StartSubItem(reader);
            if (this.jadestonelist == null)
            {
              this.jadestonelist = new SyncMap();
            }
            this.jadestonelist.SetReadKeyFun(s_funReadMapKey2);
            this.jadestonelist.SetReadValueFun(s_funReadMapValue2);
            this.jadestonelist.Read(reader);
            ProtoReader.EndSubItem(token, reader);
            base.mUpdateFieldFlag.Add("jadestonelist");
            break;

          default:
          {
            LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
            if (this.extend == null)
            {
              this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, base.MsgId);
            }
            // Unlike ReadFieldItem, this call also receives mUpdateFieldFlag, so it can flag
            // changes to unknown fields.
            LuaProtoUtility.SyncReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, base.MsgId, num, base.mUpdateFieldFlag);
            break;
          }
        }
      }
      // Reached only once the end of the item is seen. An exception raised while reading skips the
      // dispatch.
      base.DispatchFieldUpdate();
    }

    /// <summary>
    /// Encodes the fields in tag order 1 to 10. Zero integers and null references are skipped,
    /// matching the DefaultValue attributes. For example, grid_index 0 writes nothing, while
    /// grid_index 5 writes tag 1 followed by the varint 5.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (this.grid_index != 0)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.grid_index, writer);
      }
      if (this.strength_level != 0)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.strength_level, writer);
      }
      if (this.stonelist != null)
      {
        // WireType.String marks a length-delimited body; the writer's StartSubItem and EndSubItem
        // produce its length prefix around the nested Write.
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken token = ProtoWriter.StartSubItem(this.stonelist, writer);
        this.stonelist.Write(writer);
        ProtoWriter.EndSubItem(token, writer);
      }
      if (this.extendattrlist != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken token2 = ProtoWriter.StartSubItem(this.extendattrlist, writer);
        this.extendattrlist.Write(writer);
        ProtoWriter.EndSubItem(token2, writer);
      }
      if (this.perfectattr != null)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
        SubItemToken token3 = ProtoWriter.StartSubItem(this.perfectattr, writer);
        this.perfectattr.Write(writer);
        ProtoWriter.EndSubItem(token3, writer);
      }
      if (this.stone_refine_exp != 0)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.stone_refine_exp, writer);
      }
      if (this.stone_refine_lvl != 0)
      {
        ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.stone_refine_lvl, writer);
      }
      if (this.zhuling_id != 0)
      {
        ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.zhuling_id, writer);
      }
      if (this.duanhun_id != 0)
      {
        ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.duanhun_id, writer);
      }
      if (this.jadestonelist != null)
      {
        ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
        SubItemToken token4 = ProtoWriter.StartSubItem(this.jadestonelist, writer);
        this.jadestonelist.Write(writer);
        ProtoWriter.EndSubItem(token4, writer);
      }
    }
  }
}
