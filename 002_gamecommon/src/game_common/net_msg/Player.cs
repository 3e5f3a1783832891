/*
 * Declares five player-related data messages, each holding two int fields on numbers 1 and 2 plus
 * a Lua table for field numbers the class does not know. Each constructor stamps a MsgId, Write
 * emits the non-zero fields as varints, and Read rebuilds the object from a full message after
 * resetting extend. Refine alone derives from SyncObject and adds SyncReadFromStream, which
 * applies a partial update in place. It reads only the fields present, records the name of each
 * one it sets in mUpdateFieldFlag, and calls DispatchFieldUpdate once after the stream is
 * consumed.
 */
using System;
using ProtoBuf;
namespace game_common.net_msg
{
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"Refine")]
public class Refine  : ProtoBuf.Net.SyncObject
{
    /// <summary>
    /// Filled only by unknown fields. Read resets it, but SyncReadFromStream does not, so a sync
    /// adds to the table left by the last Read or sync.
    /// </summary>
    public XLua.LuaTable extend = null;
    
          private int _item_id = default(int);
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int item_id
          {
              get { return _item_id; }
              set { _item_id = value; }
          }
            private int _num = default(int);
          [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int num
          {
              get { return _num; }
              set { _num = value; }
          }
      /// <summary>
      /// The id set here is the same value Player_register passes to MsgFactory.RegCreator for
      /// Refine, so changing one requires changing the other.
      /// </summary>
      public Refine()
      {
              MsgId = 648316078;
      }
      
      
      
      /// <summary>
      /// Applies a delta rather than a whole object. Example: a stream holding only field 2 with
      /// value 3 sets num to 3, adds "num" to mUpdateFieldFlag, leaves item_id as it was, then
      /// dispatches.
      /// </summary>
      public override void SyncReadFromStream(ProtoReader reader)
      {
          int fieldId = 0;
          while((fieldId = reader.ReadFieldHeader()) > 0)
          {
              switch (fieldId)
              {
                   case 1: //item_id
                       item_id = reader.ReadInt32();
                       // The flag string must equal the property name. A field is flagged whenever
                       // it is present in the stream, even if the value read equals the current
                       // one.
                       mUpdateFieldFlag.Add("item_id");
                       break;
                   case 2: //num
                       num = reader.ReadInt32();
                       mUpdateFieldFlag.Add("num");
                       break;
                   default:
                       XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                       if (extend == null)
                       {
                           extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                       }
                       // The sync variant of the Lua reader also receives mUpdateFieldFlag, so
                       // unknown fields are passed the same update set as the known ones.
                       LuaProtoUtility.SyncReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId, mUpdateFieldFlag);
                       break;
              }
          }
          // Runs after the loop, so it fires once per stream after every field has been applied.
          // It is called even when the stream held no fields.
          DispatchFieldUpdate();
      }

          public override void Read(ProtoReader reader)
          {
              // Unlike SyncReadFromStream, this path clears extend first and neither flags fields
              // nor dispatches.
              extend = null;
              int fieldId = 0;
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //item_id
                           item_id = reader.ReadInt32();
                           break;
                       case 2: //num
                           num = reader.ReadInt32();
                           break;
                       default:
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  // An item_id or num of 0 is not written, so a receiver cannot tell an explicit
                  // zero from an absent field. Since SyncReadFromStream treats an absent field as
                  // unchanged, a value cannot be set to zero through this Write.
                  if (this.item_id != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
                  }
                  if (this.num != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
                  }
          }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"Resource")]
public class Resource  : ProtoBuf.Net.Msg
{
    public XLua.LuaTable extend = null;
    
          private int _resource_id = default(int);
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"resource_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int resource_id
          {
              get { return _resource_id; }
              set { _resource_id = value; }
          }
            private int _num = default(int);
          [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int num
          {
              get { return _num; }
              set { _num = value; }
          }
      public Resource()
      {
              // This constructor id equals the value registered for Resource in Player_register;
              // keep the two in step.
              MsgId = 2863287381;
      }
          public override void Read(ProtoReader reader)
          {
              // Resets only extend. resource_id and num persist from any earlier Read when the
              // data lacks them.
              extend = null;
              int fieldId = 0;
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //resource_id
                           resource_id = reader.ReadInt32();
                           break;
                       case 2: //num
                           num = reader.ReadInt32();
                           break;
                       default:
                           // Same unknown-field path as the other messages: one Lua table per
                           // Read, created on the first unknown field number and keyed by this
                           // MsgId.
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  if (this.resource_id != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.resource_id, writer);
                  }
                  if (this.num != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
                  }
          }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"OfflineData")]
public class OfflineData  : ProtoBuf.Net.Msg
{
    public XLua.LuaTable extend = null;
    
          /// <summary>
          /// rest_offline_time and get_award_logout_time are plain ints on fields 1 and 2. This
          /// class applies no unit or range check to either.
          /// </summary>
          private int _rest_offline_time = default(int);
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rest_offline_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int rest_offline_time
          {
              get { return _rest_offline_time; }
              set { _rest_offline_time = value; }
          }
            private int _get_award_logout_time = default(int);
          [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"get_award_logout_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int get_award_logout_time
          {
              get { return _get_award_logout_time; }
              set { _get_award_logout_time = value; }
          }
      public OfflineData()
      {
              MsgId = 1646463108;
      }
          public override void Read(ProtoReader reader)
          {
              extend = null;
              int fieldId = 0;
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //rest_offline_time
                           rest_offline_time = reader.ReadInt32();
                           break;
                       case 2: //get_award_logout_time
                           get_award_logout_time = reader.ReadInt32();
                           break;
                       default:
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  // Each field is written independently. Example: rest_offline_time 0 with
                  // get_award_logout_time 7 yields only field 2, as header 0x10 then 0x07.
                  if (this.rest_offline_time != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.rest_offline_time, writer);
                  }
                  if (this.get_award_logout_time != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.get_award_logout_time, writer);
                  }
          }
}
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"ExpPillData")]
public class ExpPillData  : ProtoBuf.Net.Msg
{
    public XLua.LuaTable extend = null;
    
          /// <summary>
          /// factor and expired_time are stored exactly as read; this class does no scaling or
          /// clock comparison.
          /// </summary>
          private int _factor = default(int);
          [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"factor", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int factor
          {
              get { return _factor; }
              set { _factor = value; }
          }
            private int _expired_time = default(int);
          [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"expired_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
          [System.ComponentModel.DefaultValue(default(int))]
    public int expired_time
          {
              get { return _expired_time; }
              set { _expired_time = value; }
          }
      public ExpPillData()
      {
              MsgId = 4102774760;
      }
          public override void Read(ProtoReader reader)
          {
              // Only extend is reset, so factor and expired_time keep their old values on a reused
              // instance if the data lacks them.
              extend = null;
              int fieldId = 0;
              while((fieldId = reader.ReadFieldHeader()) > 0)
              {
                  switch (fieldId)
                  {
                       case 1: //factor
                           factor = reader.ReadInt32();
                           break;
                       case 2: //expired_time
                           expired_time = reader.ReadInt32();
                           break;
                       default:
                           XLua.LuaEnv L = LuaManager.Instance.LuaEnv;
                           if (extend == null)
                           {
                               extend = LuaProtoUtility.CreateLuaTable(L.L, L.translator, this.MsgId);
                           }
                           LuaProtoUtility.ReadFieldItem(L.L, reader, L.translator, extend, this.MsgId, fieldId);
                           break;
                  }
              }
          }

          public override void Write(ProtoWriter writer)
          {
                  // A factor of 0 is dropped on the wire, so the receiver keeps its own default
                  // rather than reading an explicit zero.
                  if (this.factor != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.factor, writer);
                  }
                  if (this.expired_time != default(int))
                  {
                      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                      ProtoBuf.ProtoWriter.WriteInt32(this.expired_time, writer);
                  }
          }
}
}
