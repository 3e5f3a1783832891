/*
 * Defines protobuf network messages and helpers for what the names call holy items, plus a synced
 * scene object. Each message class reads and writes its own fields by hand through ProtoReader and
 * ProtoWriter. Any field number a class does not declare is handed to Lua and kept in its extend
 * table. The Helper classes copy or merge two instances of the same message. SceneHomeProp is a
 * SyncObject: it can be decoded in full, or patched by a partial update that records which fields
 * changed and then dispatches them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using ProtoBuf.Net;
namespace game_common 
{
   namespace net_msg 
   {


   /// <summary>
   /// Reply message with one int result. It follows the same pattern as the other message classes
   /// here: the constructor sets MsgId, Read decodes field by field, and Write emits only
   /// non-default fields.
   /// </summary>
   [System.Serializable]
   [ProtoContract(Name=@"MsgResponseHolyDress")]
   public class MsgResponseHolyDress : global::ProtoBuf.Net.Msg {

     
     /// <summary>
     /// Write skips this field when it is 0. On the wire, a result of 0 and a missing result are
     /// therefore the same.
     /// </summary>
     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     [global::System.ComponentModel.DefaultValue(default(int))]
     public int result;
      /// <summary>
      /// Holds fields whose numbers this class does not declare. It stays null unless at least one
      /// such field arrives.
      /// </summary>
      public LuaTable extend;
      public MsgResponseHolyDress() {
        // This MsgId is also passed to LuaProtoUtility when unknown fields are read, so it selects
        // how the Lua side interprets them.
        MsgId = 3723475174;
      }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0 at the end of the message. Only extend is
    /// reset, so if an instance is reused, any field missing from the new data keeps its old value.
    /// </summary>
    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.result = reader.ReadInt32(); break;
          // An unknown field number creates the extend table on the first such field. Every
          // unknown field is then read into that same table, keyed by MsgId and the field number
          // i.
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    /// <summary>
    /// Writes field 1 as a varint only when it is non-zero. A default instance therefore produces
    /// an empty body.
    /// </summary>
    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      if (this.result != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
      }
    }
  }

  /// <summary>
  /// Request message carrying one int, bag_index. Its Read, Write and Lua fallback work the same
  /// way as MsgResponseHolyDress.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgRequestHolyUnDress")]
  public class MsgRequestHolyUnDress : global::ProtoBuf.Net.Msg {

     [global::System.ComponentModel.DefaultValue(default(int))]
     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public int bag_index;
      public LuaTable extend;
      public MsgRequestHolyUnDress() {
        MsgId = 191387695;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.bag_index = reader.ReadInt32(); break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      // A bag_index of 0 is not written. A reader then leaves its own bag_index unchanged, which
      // is 0 on a freshly constructed instance.
      if (this.bag_index != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.bag_index, writer);
      }
    }
  }

  /// <summary>
  /// Reply message with one int result, decoded and encoded exactly like MsgResponseHolyDress apart
  /// from its MsgId.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgResponseHolyUnDress")]
  public class MsgResponseHolyUnDress : global::ProtoBuf.Net.Msg {

     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     [global::System.ComponentModel.DefaultValue(default(int))]
     public int result;
      public LuaTable extend;
      public MsgResponseHolyUnDress() {
        MsgId = 2823963134;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.result = reader.ReadInt32(); break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      if (this.result != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
      }
    }
  }

  /// <summary>
  /// Request message carrying a compose_id and a repeated list of int items.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgRequestHolyCompose")]
  public class MsgRequestHolyCompose : global::ProtoBuf.Net.Msg {

     [global::System.ComponentModel.DefaultValue(default(int))]
     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public int compose_id;
     /// <summary>
     /// Starts as an empty list. Read appends to it and never clears it, so decoding twice into the
     /// same instance accumulates elements.
     /// </summary>
     [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public List<int> items = new List<int>();
      public LuaTable extend;
      public MsgRequestHolyCompose() {
        MsgId = 1537316615;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.compose_id = reader.ReadInt32(); break;
          // Accepts field 2 in both repeated encodings: packed and unpacked.
          case 2:
            // Packed form: one length-delimited block of varints. StartSubItem bounds the reader
            // to that block, and HasSubValue stops at its end. For example, items 3 and 5 packed
            // arrive as a single field-2 entry holding bytes 03 05.
            if (reader.WireType == ProtoBuf.WireType.String) {
              var subItem = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                this.items.Add(reader.ReadInt32());
              ProtoBuf.ProtoReader.EndSubItem(subItem, reader);
            } else {
              var fieldnumber = reader.FieldNumber;
              do
                this.items.Add(reader.ReadInt32());
              while (reader.TryReadFieldHeader(fieldnumber));
            }
          break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      if (this.compose_id != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.compose_id, writer);
      }
      // Items are written unpacked, one header per element. For example, 3 and 5 become two
      // separate field-2 varint entries. A null or empty list writes nothing for field 2.
      if(this.items != null) {
        foreach (int i in this.items) {
          ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
          ProtoBuf.ProtoWriter.WriteInt32(i, writer);
        }
      }
    }
  }

  /// <summary>
  /// Reply message carrying result and compose_id, each omitted on write when 0.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgResponseHolyCompose")]
  public class MsgResponseHolyCompose : global::ProtoBuf.Net.Msg {

     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     [global::System.ComponentModel.DefaultValue(default(int))]
     public int result;
     [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"compose_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     [global::System.ComponentModel.DefaultValue(default(int))]
     public int compose_id;
      public LuaTable extend;
      public MsgResponseHolyCompose() {
        MsgId = 4170944214;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.result = reader.ReadInt32(); break;
          case 2: this.compose_id = reader.ReadInt32(); break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      if (this.result != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
      }
      if (this.compose_id != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.compose_id, writer);
      }
    }
  }

  /// <summary>
  /// Message with no declared fields. Read and Write do nothing, so its body is empty and only its
  /// MsgId distinguishes it.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgRequestHolyBagFix")]
  public class MsgRequestHolyBagFix : global::ProtoBuf.Net.Msg {

      public LuaTable extend;
      public MsgRequestHolyBagFix() {
        MsgId = 2330722416;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
    }
  }

  /// <summary>
  /// Request message carrying one int, holy_id, handled like the other single-int messages.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"MsgRequestChangeHolySuit")]
  public class MsgRequestChangeHolySuit : global::ProtoBuf.Net.Msg {

     [global::System.ComponentModel.DefaultValue(default(int))]
     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"holy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public int holy_id;
      public LuaTable extend;
      public MsgRequestChangeHolySuit() {
        MsgId = 359073375;
      }

    public override void Read(ProtoBuf.ProtoReader reader)
    { 
      extend = null;
      int i;
      while ((i = reader.ReadFieldHeader()) > 0)
        switch (i)
        {
          case 1: this.holy_id = reader.ReadInt32(); break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, i);
          }
          break;
        }
    }

    public override void Write(ProtoBuf.ProtoWriter writer)
    { 
      if (this.holy_id != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(this.holy_id, writer);
      }
    }
  }

/// <summary>
/// Each Helper offers Copy and Merge. Copy assigns every field from src, including zeros. Merge
/// assigns a field only when src holds a non-default value.
/// </summary>
public class MsgRequestHolyDressHelper
{//MsgRequestHolyDress
  public static void Copy(MsgRequestHolyDress dest,MsgRequestHolyDress src)
  {
    dest.bag_index = src.bag_index;
  }

  /// <summary>
  /// Example: dest.bag_index is 4 and src.bag_index is 0. Merge keeps 4, while Copy would set 0.
  /// </summary>
  public static void Merge(MsgRequestHolyDress dest,MsgRequestHolyDress src)
  {
    if(src.bag_index != 0) {
      dest.bag_index = src.bag_index;
    }
  }
}
public class MsgResponseHolyDressHelper
{//MsgResponseHolyDress
  public static void Copy(MsgResponseHolyDress dest,MsgResponseHolyDress src)
  {
    dest.result = src.result;
  }

  public static void Merge(MsgResponseHolyDress dest,MsgResponseHolyDress src)
  {
    if(src.result != 0) {
      dest.result = src.result;
    }
  }
}
public class MsgRequestHolyUnDressHelper
{//MsgRequestHolyUnDress
  public static void Copy(MsgRequestHolyUnDress dest,MsgRequestHolyUnDress src)
  {
    dest.bag_index = src.bag_index;
  }

  public static void Merge(MsgRequestHolyUnDress dest,MsgRequestHolyUnDress src)
  {
    if(src.bag_index != 0) {
      dest.bag_index = src.bag_index;
    }
  }
}
public class MsgResponseHolyUnDressHelper
{//MsgResponseHolyUnDress
  public static void Copy(MsgResponseHolyUnDress dest,MsgResponseHolyUnDress src)
  {
    dest.result = src.result;
  }

  public static void Merge(MsgResponseHolyUnDress dest,MsgResponseHolyUnDress src)
  {
    if(src.result != 0) {
      dest.result = src.result;
    }
  }
}
public class MsgRequestHolyComposeHelper
{//MsgRequestHolyCompose
  /// <summary>
  /// Elements are copied into dest's own list, so the two messages do not share a list afterwards.
  /// </summary>
  public static void Copy(MsgRequestHolyCompose dest,MsgRequestHolyCompose src)
  {
    dest.compose_id = src.compose_id;
    dest.items.Clear();
    foreach (var i in src.items) {
      dest.items.Add(i);
    }
  }

  /// <summary>
  /// compose_id follows the non-zero rule, but items are always replaced. An empty src.items clears
  /// dest.items, unlike the scalar fields.
  /// </summary>
  public static void Merge(MsgRequestHolyCompose dest,MsgRequestHolyCompose src)
  {
    if(src.compose_id != 0) {
      dest.compose_id = src.compose_id;
    }
    dest.items.Clear();
    foreach (var i in src.items) {
      dest.items.Add(i);
    }
  }
}
public class MsgResponseHolyComposeHelper
{//MsgResponseHolyCompose
  public static void Copy(MsgResponseHolyCompose dest,MsgResponseHolyCompose src)
  {
    dest.result = src.result;
    dest.compose_id = src.compose_id;
  }

  public static void Merge(MsgResponseHolyCompose dest,MsgResponseHolyCompose src)
  {
    if(src.result != 0) {
      dest.result = src.result;
    }
    if(src.compose_id != 0) {
      dest.compose_id = src.compose_id;
    }
  }
}
/// <summary>
/// No fields exist, so both methods do nothing.
/// </summary>
public class MsgRequestHolyBagFixHelper
{//MsgRequestHolyBagFix
  public static void Copy(MsgRequestHolyBagFix dest,MsgRequestHolyBagFix src)
  {
  }

  public static void Merge(MsgRequestHolyBagFix dest,MsgRequestHolyBagFix src)
  {
  }
}
public class MsgRequestChangeHolySuitHelper
{//MsgRequestChangeHolySuit
  public static void Copy(MsgRequestChangeHolySuit dest,MsgRequestChangeHolySuit src)
  {
    dest.holy_id = src.holy_id;
  }

  public static void Merge(MsgRequestChangeHolySuit dest,MsgRequestChangeHolySuit src)
  {
    if(src.holy_id != 0) {
      dest.holy_id = src.holy_id;
    }
  }
}

/// <summary>
/// Registers SceneHomeProp with MsgFactory under the same number its constructor assigns to MsgId.
/// If one changes, the other must change with it or the two will disagree.
/// </summary>
public class HomeProp_register
{
  public static void Register()
  {
    MsgFactory.RegCreator<SceneHomeProp>(281701645);
  }
}

  /// <summary>
  /// Synced scene object with scalar fields, a nested Point3, and two SyncMaps. Read decodes a full
  /// message. SyncReadFromStream applies an update and reports which fields it touched.
  /// </summary>
  [System.Serializable]
  [ProtoContract(Name=@"SceneHomeProp")]
  public class SceneHomeProp : global::ProtoBuf.Net.SyncObject {

     [global::System.ComponentModel.DefaultValue(default(int))]
     [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"propid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public int propid;
     [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"angle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     [global::System.ComponentModel.DefaultValue(default(int))]
     public int angle;
     /// <summary>
     /// A null position means absent: Write omits it, and Merge leaves dest's position alone.
     /// </summary>
     [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = global::ProtoBuf.DataFormat.Default)]
     [global::System.ComponentModel.DefaultValue(null)]
     public Point3 position;
     [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"createtime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public uint createtime;
     [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public uint owner_id;
     /// <summary>
     /// Defaults to an empty string, which Write treats as absent.
     /// </summary>
     [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"owner_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
     [global::System.ComponentModel.DefaultValue("")]
     public string owner_name = "";
     [global::System.ComponentModel.DefaultValue(default(uint))]
     [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"prop_uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
     public uint prop_uid;
     /// <summary>
     /// Map from int keys to int values. Its key and value decoders are installed each time it is
     /// read. sparam below is the int-to-string counterpart.
     /// </summary>
     [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"iparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
     [global::System.ComponentModel.DefaultValue(null)]
     public global::game_common.net_msg.SyncMap iparam;
     [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"sparam", DataFormat = global::ProtoBuf.DataFormat.Default)]
     [global::System.ComponentModel.DefaultValue(null)]
     public global::game_common.net_msg.SyncMap sparam;
      public LuaTable extend;
      public SceneHomeProp() {
        MsgId = 281701645;
      }

      /// <summary>
      /// Decodes an update. Each field present is stored and its name added to mUpdateFieldFlag.
      /// DispatchFieldUpdate runs once after the last field. Unlike Read, extend is not reset here,
      /// so unknown fields accumulate in the existing table across updates.
      /// </summary>
      public override void SyncReadFromStream (global::ProtoBuf.ProtoReader reader) 
      {
      int fieldHeader;
        while ((fieldHeader = reader.ReadFieldHeader ()) > 0)
        switch (fieldHeader)
        {
          case 1: this.propid = reader.ReadInt32(); mUpdateFieldFlag.Add("propid"); break;
          case 2: this.angle = reader.ReadInt32(); mUpdateFieldFlag.Add("angle"); break;
          case 3: 
          {
            var subItem3 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            // An existing Point3 is reused and decoded into, so a nested update only changes the
            // coordinates it carries.
            if (this.position == null)
              this.position = new Point3 ();
            this.position.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem3, reader);
          }
          mUpdateFieldFlag.Add("position");
          break;
          case 4: this.createtime = reader.ReadUInt32(); mUpdateFieldFlag.Add("createtime"); break;
          case 5: this.owner_id = reader.ReadUInt32(); mUpdateFieldFlag.Add("owner_id"); break;
          case 6: this.owner_name = reader.ReadString(); mUpdateFieldFlag.Add("owner_name"); break;
          case 7: this.prop_uid = reader.ReadUInt32(); mUpdateFieldFlag.Add("prop_uid"); break;
          case 8: 
          {
            var subItem8 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            if (this.iparam == null)
              this.iparam = new global::game_common.net_msg.SyncMap ();
              // Key reader for one map entry: it skips the entry's field header, then reads an
              // int32 key.
              READKEY readKeyFun = (subReader) =>{
                subReader.ReadFieldHeader();
                return subReader.ReadInt32();
              };
              // Value reader: it skips the value's header and stores an int32 under key in the
              // map, seen as a Dictionary<object, object>.
              READVALUE readValueFun = (map, key, subReader) =>{
                var dict = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dict[key] = subReader.ReadInt32();
              };
              // The decoders are set before Read so the map decodes int values. The same SyncMap
              // type is decoded with string values in sparam.
              this.iparam.SetReadKeyFun(readKeyFun);
              this.iparam.SetReadValueFun(readValueFun);
              this.iparam.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem8, reader);
          }
          mUpdateFieldFlag.Add("iparam");
          break;
          case 9: 
          {
            var subItem9 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            if (this.sparam == null)
              this.sparam = new global::game_common.net_msg.SyncMap ();
              READKEY readKeyFun = (subReader) =>{
                subReader.ReadFieldHeader();
                return subReader.ReadInt32();
              };
              // Same as the iparam value reader, except the stored value is a string.
              READVALUE readValueFun = (map, key, subReader) =>{
                var dict = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dict[key] = subReader.ReadString();
              };
              this.sparam.SetReadKeyFun(readKeyFun);
              this.sparam.SetReadValueFun(readValueFun);
              this.sparam.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem9, reader);
          }
          mUpdateFieldFlag.Add("sparam");
          break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            // Unknown fields in an update also pass mUpdateFieldFlag, so the Lua side can record
            // them as changed too.
            LuaProtoUtility.SyncReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldHeader, mUpdateFieldFlag);
          }
          break;
        }
        // Runs after the loop, so listeners see all of the update's fields already applied.
        DispatchFieldUpdate();
      }

      /// <summary>
      /// Full decode: no change flags are recorded and no dispatch happens. extend is cleared first
      /// so its contents reflect only this message.
      /// </summary>
      public override void Read (global::ProtoBuf.ProtoReader reader) 
      {
        extend = null;
      int fieldHeader;
        while ((fieldHeader = reader.ReadFieldHeader ()) > 0)
        switch (fieldHeader)
        {
          case 1: this.propid = reader.ReadInt32(); break;
          case 2: this.angle = reader.ReadInt32(); break;
          case 3: 
          {
            var subItem3 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            if (this.position == null)
              this.position = new Point3 ();
            this.position.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem3, reader);
          }
          break;
          case 4: this.createtime = reader.ReadUInt32(); break;
          case 5: this.owner_id = reader.ReadUInt32(); break;
          case 6: this.owner_name = reader.ReadString(); break;
          case 7: this.prop_uid = reader.ReadUInt32(); break;
          case 8: 
          {
            var subItem8 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            if (this.iparam == null)
              this.iparam = new global::game_common.net_msg.SyncMap ();
              READKEY readKeyFun = (subReader) =>{
                subReader.ReadFieldHeader();
                return subReader.ReadInt32();
              };
              READVALUE readValueFun = (map, key, subReader) =>{
                var dict = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dict[key] = subReader.ReadInt32();
              };
              this.iparam.SetReadKeyFun(readKeyFun);
              this.iparam.SetReadValueFun(readValueFun);
              this.iparam.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem8, reader);
          }
          break;
          case 9: 
          {
            var subItem9 = global::ProtoBuf.ProtoReader.StartSubItem (reader);
            if (this.sparam == null)
              this.sparam = new global::game_common.net_msg.SyncMap ();
              READKEY readKeyFun = (subReader) =>{
                subReader.ReadFieldHeader();
                return subReader.ReadInt32();
              };
              READVALUE readValueFun = (map, key, subReader) =>{
                var dict = map as Dictionary<object, object>;
                subReader.ReadFieldHeader();
                dict[key] = subReader.ReadString();
              };
              this.sparam.SetReadKeyFun(readKeyFun);
              this.sparam.SetReadValueFun(readValueFun);
              this.sparam.Read (reader);
              global::ProtoBuf.ProtoReader.EndSubItem (subItem9, reader);
          }
          break;
          default: {
            var LuaEnv = LuaManager.Instance.LuaEnv;
            if (extend == null) {
              extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, fieldHeader);
          }
          break;
        }
      }

      /// <summary>
      /// Writes fields in number order from 1 to 9. A scalar equal to 0 or "" is skipped, and a
      /// nested object that is null is skipped.
      /// </summary>
      public override void Write (global::ProtoBuf.ProtoWriter writer) 
      {
        if ((this.propid != 0)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32 (this.propid, writer);
        }
        if ((this.angle != 0)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32 (this.angle, writer);
        }
        if (this.position != null) {
          // Nested values use length-delimited wire type. The token from StartSubItem lets
          // EndSubItem fill in the sub-message's length after its body is written.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (3, ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem (this.position, writer);
          this.position.Write (writer);
          global::ProtoBuf.ProtoWriter.EndSubItem (token3, writer);
        }
        if ((this.createtime != 0)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32 (this.createtime, writer);
        }
        if ((this.owner_id != 0)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (5, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32 (this.owner_id, writer);
        }
        if (this.owner_name != "") {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (6, ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString (this.owner_name, writer);
        }
        if ((this.prop_uid != 0)) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (7, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteUInt32 (this.prop_uid, writer);
        }
        // The map is written as a sub-item through its own Write method, using the same header,
        // token and length steps as position.
        if (this.iparam != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (8, ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token8 = global::ProtoBuf.ProtoWriter.StartSubItem (this.iparam, writer);
          this.iparam.Write (writer);
          global::ProtoBuf.ProtoWriter.EndSubItem (token8, writer);
        }
        if (this.sparam != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader (9, ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token9 = global::ProtoBuf.ProtoWriter.StartSubItem (this.sparam, writer);
          this.sparam.Write (writer);
          global::ProtoBuf.ProtoWriter.EndSubItem (token9, writer);
        }
      }
  }

/// <summary>
/// Copy and Merge for SceneHomeProp, following the same Copy and Merge rules as the helpers above,
/// including for nested objects.
/// </summary>
public class SceneHomePropHelper
{//SceneHomeProp
  public static void Copy(SceneHomeProp dest, SceneHomeProp src)
  {
    dest.propid = src.propid;
    dest.angle = src.angle;
    // Copy mirrors nulls: a null src.position makes dest.position null. Otherwise dest's existing
    // Point3 is reused or created, then filled by Point3Helper.Copy.
    if(src.position == null)
      dest.position = null;
    else
    {
      if (dest.position == null)
      {
        dest.position = new Point3();
      }
      Point3Helper.Copy(dest.position, src.position);
    }
    dest.createtime = src.createtime;
    dest.owner_id = src.owner_id;
    dest.owner_name = src.owner_name;
    dest.prop_uid = src.prop_uid;
    if(src.iparam == null)
      dest.iparam = null;
    else
    {
      if (dest.iparam == null)
      {
        dest.iparam = new SyncMap();
      }
      SyncMapHelper.Copy(dest.iparam, src.iparam);
    }
    if(src.sparam == null)
      dest.sparam = null;
    else
    {
      if (dest.sparam == null)
      {
        dest.sparam = new SyncMap();
      }
      SyncMapHelper.Copy(dest.sparam, src.sparam);
    }
  }

  /// <summary>
  /// Merge example: dest.angle is 90 and src.angle is 0, so dest keeps 90. If src.angle is 45, dest
  /// becomes 45.
  /// </summary>
  public static void Merge(SceneHomeProp dest, SceneHomeProp src)
  {
    if(src.propid != 0)
    {
      dest.propid = src.propid;
    }
    if(src.angle != 0)
    {
      dest.angle = src.angle;
    }
    // A null nested value in src leaves dest's value untouched. Otherwise dest gets a Point3 if it
    // has none, and the two are merged field by field through Point3Helper.
    if(src.position != null)
    {
      if (dest.position == null)
      {
        dest.position = new Point3();
      }
      Point3Helper.Merge(dest.position, src.position);
    }
    if(src.createtime != 0)
    {
      dest.createtime = src.createtime;
    }
    if(src.owner_id != 0)
    {
      dest.owner_id = src.owner_id;
    }
    // An empty owner_name in src is treated as unset, so it cannot clear a name already in dest.
    if(src.owner_name != "")
    {
      dest.owner_name = src.owner_name;
    }
    if(src.prop_uid != 0)
    {
      dest.prop_uid = src.prop_uid;
    }
    // SyncMapHelper.Merge decides how entries combine. Here dest's map is only created when it is
    // missing.
    if(src.iparam != null)
    {
      if (dest.iparam == null)
      {
        dest.iparam = new SyncMap();
      }
      SyncMapHelper.Merge(dest.iparam, src.iparam);
    }
    if(src.sparam != null)
    {
      if (dest.sparam == null)
      {
        dest.sparam = new SyncMap();
      }
      SyncMapHelper.Merge(dest.sparam, src.sparam);
    }
  }

}
}
}
