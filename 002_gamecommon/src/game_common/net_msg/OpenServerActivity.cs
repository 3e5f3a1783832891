/*
 * A synchronised object with four int fields, decoded either by Read or by SyncReadFromStream.
 * Both loop over field headers and pass unknown numbers to LuaProtoUtility, which stores them in
 * extend. SyncReadFromStream also adds each field name it sets to mUpdateFieldFlag, then calls
 * DispatchFieldUpdate once the stream is consumed. Write emits only the non-zero fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable,ProtoContract(Name = @"OpenServerActivity")]
  public class OpenServerActivity: SyncObject {
    /// <summary>
    /// Holds field numbers other than 1 to 4, as a Lua table created on the first such field.
    /// </summary>
    public LuaTable extend = null;
    
    public OpenServerActivity()
    {
      this.MsgId = 3946694698u;
    }
    
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int id;
    [ProtoMember(2, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int status;
    [ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int rank;
    [ProtoMember(4, IsRequired = false, Name=@"value", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int value;
    
    /// <summary>
    /// Unlike Read, this does not reset extend, so Lua-held fields from earlier reads stay in the
    /// table and new ones are added to it.
    /// </summary>
    public override void SyncReadFromStream(ProtoReader reader)
    {
      int num;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.id = reader.ReadInt32();
            // Only fields present in this update are flagged. A field absent from the stream keeps
            // its value and gets no flag.
            mUpdateFieldFlag.Add("id");
            break;
          }
          case 2:
          {
            this.status = reader.ReadInt32();
            mUpdateFieldFlag.Add("status");
            break;
          }
          case 3:
          {
            this.rank = reader.ReadInt32();
            mUpdateFieldFlag.Add("rank");
            break;
          }
          case 4:
          {
            this.value = reader.ReadInt32();
            mUpdateFieldFlag.Add("value");
            break;
          }
          default:
          {
            LuaEnv l = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
            }
            // Unknown fields use the sync variant, which is given the same flag collection as the
            // known fields.
            LuaProtoUtility.SyncReadFieldItem(l.L, reader, l.translator, extend, MsgId, num, mUpdateFieldFlag);
            break;
          }
        }
      }
      // Runs once, after every field of the update has been read and flagged.
      DispatchFieldUpdate();
    }
    
    public override void Read(ProtoReader reader)
    {
      int num;
      // A full decode: extend is reset, and no field flags are recorded or dispatched.
      this.extend = null;
      while ((num = reader.ReadFieldHeader()) > 0)
      {
        switch (num)
        {
          case 1:
          {
            this.id = reader.ReadInt32();
            break;
          }
          case 2:
          {
            this.status = reader.ReadInt32();
            break;
          }
          case 3:
          {
            this.rank = reader.ReadInt32();
            break;
          }
          case 4:
          {
            this.value = reader.ReadInt32();
            break;
          }
          default:
          {
            LuaEnv l = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, num);
            break;
          }
        }
      }
    }
    
    public override void Write(ProtoWriter writer)
    {
      // Zero fields are left out, so a receiving SyncReadFromStream neither changes nor flags
      // them.
      if(this.id != default(int))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.id, writer);
      }
      if(this.status != default(int))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.status, writer);
      }
      if(this.rank != default(int))
      {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.rank, writer);
      }
      if(this.value != default(int))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.value, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
