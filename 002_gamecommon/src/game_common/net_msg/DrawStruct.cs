/*
 * Holds the player's draw state as a sync object and moves it to and from a protobuf stream by
 * hand. The state is three Int32-keyed maps (ItemInfo entries, Int32 counters and RecordInfo
 * entries), an auto-buy flag and two Int32 counters. Read decodes a full snapshot.
 * SyncReadFromStream decodes the same fields, also records each field name it reads in
 * mUpdateFieldFlag, and then calls DispatchFieldUpdate. Both readers reuse existing maps and map
 * entries instead of replacing them, and send any field number they do not know to a Lua table in
 * extend, created on first need. Write emits only fields that differ from their defaults.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
  [Serializable, ProtoContract(Name="DrawStruct")]
  public class DrawStruct : SyncObject 
  {

    /// <summary>
    /// Sets MsgId to the id under which Draw_register registers DrawStruct; the Lua fallback in
    /// both readers also passes MsgId when it builds and fills extend.
    /// </summary>
    public DrawStruct()
    {
      MsgId = 3259968343;
    }

    /// <summary>
    /// Applies an incremental update by looping over field headers until ReadFieldHeader returns 0.
    /// Only fields present in the stream change, and every other member keeps its value.
    /// </summary>
    public override void SyncReadFromStream(ProtoReader reader)
    {
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            var subItem1 = ProtoReader.StartSubItem(reader);
            // An existing map is kept and read into, so entries already held by drawitems can be
            // reused by the value delegate below instead of being rebuilt.
            if (this.drawitems == null)
              this.drawitems= new SyncMap();

            // Each map key is read as one field header followed by an Int32, so all three maps are
            // keyed by Int32.
            READKEY readKeyDelegatedrawitems = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatedrawitems = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              // Stores a null placeholder for a new key so the lookup below cannot throw; the
              // as-cast then yields null and a fresh ItemInfo is created.
              if (!dict.ContainsKey(key))
                dict[key] = null;
              var value = dict[key] as ItemInfo;
              subReader.ReadFieldHeader();
              var subItem = ProtoReader.StartSubItem(subReader);
              if (null == value)
              {
                value = new ItemInfo();
              }
              // Calls ItemInfo.Read rather than SyncReadFromStream, so the entry flags nothing
              // itself and only fields present in the stream are overwritten. For example, a
              // reused entry with num 3 keeps 3 if this update carries only item_id.
              value.Read(subReader);
              dict[key] = value;
              ProtoReader.EndSubItem(subItem, subReader);
            }
            ;
            this.drawitems.SetReadKeyFun(readKeyDelegatedrawitems);
            this.drawitems.SetReadValueFun(readValueDelegatedrawitems);
            this.drawitems.Read(reader);
            // StartSubItem and EndSubItem pair around the map read so the outer loop resumes after
            // the map's bytes.
            ProtoReader.EndSubItem(subItem1, reader);
            // Only the map's name is flagged, not which keys changed.
            mUpdateFieldFlag.Add("drawitems");
            break;
          case 2:
            var subItem2 = ProtoReader.StartSubItem(reader);
            if (this.counterinfo == null)
              this.counterinfo= new SyncMap();

            READKEY readKeyDelegatecounterinfo = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatecounterinfo = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              // Counter values are plain Int32s assigned straight into the dictionary, so an
              // existing key is simply overwritten.
              subReader.ReadFieldHeader();
              dict[key] = subReader.ReadInt32();
            }
            ;
            this.counterinfo.SetReadKeyFun(readKeyDelegatecounterinfo);
            this.counterinfo.SetReadValueFun(readValueDelegatecounterinfo);
            this.counterinfo.Read(reader);
            ProtoReader.EndSubItem(subItem2, reader);
            mUpdateFieldFlag.Add("counterinfo");
            break;
          case 3:
            this.draw_key_auto_buy = reader.ReadBoolean();
            mUpdateFieldFlag.Add("draw_key_auto_buy");
            break;
          case 4:
            var subItem4 = ProtoReader.StartSubItem(reader);
            if (this.specialrecord == null)
              this.specialrecord= new SyncMap();

            READKEY readKeyDelegatespecialrecord = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatespecialrecord = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              if (!dict.ContainsKey(key))
                dict[key] = null;
              var value = dict[key] as RecordInfo;
              subReader.ReadFieldHeader();
              var subItem = ProtoReader.StartSubItem(subReader);
              if (null == value)
              {
                value = new RecordInfo();
              }
              value.Read(subReader);
              dict[key] = value;
              ProtoReader.EndSubItem(subItem, subReader);
            }
            ;
            this.specialrecord.SetReadKeyFun(readKeyDelegatespecialrecord);
            this.specialrecord.SetReadValueFun(readValueDelegatespecialrecord);
            this.specialrecord.Read(reader);
            ProtoReader.EndSubItem(subItem4, reader);
            mUpdateFieldFlag.Add("specialrecord");
            break;
          case 5:
            this.record_num = reader.ReadInt32();
            mUpdateFieldFlag.Add("record_num");
            break;
          case 6:
            this.last_index = reader.ReadInt32();
            mUpdateFieldFlag.Add("last_index");
            break;
          default:
            {
              // Unknown field numbers are not skipped: extend is created for this MsgId on first
              // need, and the Lua helper reads the field into it, also receiving mUpdateFieldFlag.
              var luaenv = LuaManager.Instance.LuaEnv;
              if (null == this.extend)
              {
                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
              }
              LuaProtoUtility.SyncReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field, mUpdateFieldFlag);
            }
            break;
        }

      }
      // Called once after the loop, when every field of this update has been applied and flagged.
      DispatchFieldUpdate();
    }

    /// <summary>
    /// Decodes a snapshot with the same field handling as SyncReadFromStream, but adds no flags and
    /// dispatches nothing. Members absent from the stream are not reset. For example, a reused
    /// instance with record_num 5 still holds 5 after reading data that omitted field 5 because the
    /// sender's value was 0.
    /// </summary>
    public override void Read(ProtoReader reader)
    {
      // Clears extend first so unknown fields from an earlier read do not carry over; the default
      // branch recreates it if this stream has any.
      extend = null;
      System.Int32 field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            var subItem1 = ProtoReader.StartSubItem(reader);
            if (this.drawitems == null)
              this.drawitems= new SyncMap();

            READKEY readKeyDelegatedrawitems = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatedrawitems = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              if (!dict.ContainsKey(key))
                dict[key] = null;
              var value = dict[key] as ItemInfo;
              subReader.ReadFieldHeader();
              var subItem = ProtoReader.StartSubItem(subReader);
              if (null == value)
              {
                value = new ItemInfo();
              }
              value.Read(subReader);
              dict[key] = value;
              ProtoReader.EndSubItem(subItem, subReader);
            }
            ;
            this.drawitems.SetReadKeyFun(readKeyDelegatedrawitems);
            this.drawitems.SetReadValueFun(readValueDelegatedrawitems);
            this.drawitems.Read(reader);
            ProtoReader.EndSubItem(subItem1, reader);
            break;
          case 2:
            var subItem2 = ProtoReader.StartSubItem(reader);
            if (this.counterinfo == null)
              this.counterinfo= new SyncMap();

            READKEY readKeyDelegatecounterinfo = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatecounterinfo = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              subReader.ReadFieldHeader();
              dict[key] = subReader.ReadInt32();
            }
            ;
            this.counterinfo.SetReadKeyFun(readKeyDelegatecounterinfo);
            this.counterinfo.SetReadValueFun(readValueDelegatecounterinfo);
            this.counterinfo.Read(reader);
            ProtoReader.EndSubItem(subItem2, reader);
            break;
          case 3:
            this.draw_key_auto_buy = reader.ReadBoolean();
            break;
          case 4:
            var subItem4 = ProtoReader.StartSubItem(reader);
            if (this.specialrecord == null)
              this.specialrecord= new SyncMap();

            READKEY readKeyDelegatespecialrecord = (subReader)=>{subReader.ReadFieldHeader();return subReader.ReadInt32();};
            READVALUE readValueDelegatespecialrecord = (map, key, subReader) =>
            {
              var dict = map as Dictionary<Object, Object>;
              if (!dict.ContainsKey(key))
                dict[key] = null;
              var value = dict[key] as RecordInfo;
              subReader.ReadFieldHeader();
              var subItem = ProtoReader.StartSubItem(subReader);
              if (null == value)
              {
                value = new RecordInfo();
              }
              value.Read(subReader);
              dict[key] = value;
              ProtoReader.EndSubItem(subItem, subReader);
            }
            ;
            this.specialrecord.SetReadKeyFun(readKeyDelegatespecialrecord);
            this.specialrecord.SetReadValueFun(readValueDelegatespecialrecord);
            this.specialrecord.Read(reader);
            ProtoReader.EndSubItem(subItem4, reader);
            break;
          case 5:
            this.record_num = reader.ReadInt32();
            break;
          case 6:
            this.last_index = reader.ReadInt32();
            break;
          default:
            {
              var luaenv = LuaManager.Instance.LuaEnv;
              if (null == this.extend)
              {
                this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
              }
              // Uses ReadFieldItem, the non-sync counterpart, which takes no flag set.
              LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            }
            break;
        }

      }
    }

    /// <summary>
    /// Writes fields in number order, 1 to 6, with each map as a length-delimited sub-message. Null
    /// maps, false and zero are left out entirely, and extend is never written back.
    /// </summary>
    public override void Write(ProtoWriter writer)
    {
      if (drawitems != null)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        SubItemToken subItem4 = ProtoWriter.StartSubItem(drawitems, writer);
        drawitems.Write(writer);
        ProtoWriter.EndSubItem(subItem4, writer);
      }
      if (counterinfo != null)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        SubItemToken subItem5 = ProtoWriter.StartSubItem(counterinfo, writer);
        counterinfo.Write(writer);
        ProtoWriter.EndSubItem(subItem5, writer);
      }
      // False is omitted, so a reader sees no field 3 and keeps whatever it held.
      if ((System.Boolean)(false) != draw_key_auto_buy)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(draw_key_auto_buy, writer);
      }
      if (specialrecord != null)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken subItem7 = ProtoWriter.StartSubItem(specialrecord, writer);
        specialrecord.Write(writer);
        ProtoWriter.EndSubItem(subItem7, writer);
      }
      if ((System.Int32)(0) != record_num)
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteInt32(record_num, writer);
      }
      if ((System.Int32)(0) != last_index)
      {
        ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
        ProtoWriter.WriteInt32(last_index, writer);
      }
    }

    /// <summary>
    /// Int32 keys to ItemInfo values, as decoded by the readers above; null until the first read or
    /// assignment.
    /// </summary>
    [DefaultValue((string)null), ProtoMember(1, IsRequired = false, Name = @"drawitems",  DataFormat = DataFormat.Default)]
    public SyncMap drawitems = null;
    /// <summary>
    /// Int32 keys to Int32 values; null until first read or assignment.
    /// </summary>
    [DefaultValue((string)null), ProtoMember(2, IsRequired = false, Name = @"counterinfo",  DataFormat = DataFormat.Default)]
    public SyncMap counterinfo = null;
    [DefaultValue(false), ProtoMember(3, IsRequired = false, Name = @"draw_key_auto_buy",  DataFormat = DataFormat.Default)]
    public System.Boolean draw_key_auto_buy = false;
    /// <summary>
    /// Int32 keys to RecordInfo values; null until first read or assignment.
    /// </summary>
    [DefaultValue((string)null), ProtoMember(4, IsRequired = false, Name = @"specialrecord",  DataFormat = DataFormat.Default)]
    public SyncMap specialrecord = null;
    [DefaultValue((System.Int32)(0)), ProtoMember(5, IsRequired = false, Name = @"record_num",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 record_num = ((System.Int32)(0));
    [DefaultValue((System.Int32)(0)), ProtoMember(6, IsRequired = false, Name = @"last_index",  DataFormat = DataFormat.TwosComplement)]
    public System.Int32 last_index = ((System.Int32)(0));
    /// <summary>
    /// Receives fields numbered other than 1 to 6; Read sets it to null, and it stays null until
    /// such a field appears.
    /// </summary>
    public XLua.LuaTable extend;
  }


}
