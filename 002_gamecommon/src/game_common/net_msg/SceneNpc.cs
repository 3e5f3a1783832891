/*
 * A synchronised scene object with two uints, two ints and a Point3 position sub-message. Read
 * does a full decode. SyncReadFromStream applies a partial update, adding the name of each field
 * it sets to mUpdateFieldFlag and calling DispatchFieldUpdate at the end. Both hand unknown field
 * numbers to LuaProtoUtility, which stores them in extend. Write omits zero scalars and a null
 * position.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg  
{
  [System.Serializable,ProtoContract(Name = @"SceneNpc")]
  public class SceneNpc: SyncObject {
    /// <summary>
    /// Holds field numbers other than 1 to 5, as a Lua table created on the first such field.
    /// </summary>
    public LuaTable extend = null;
    
    public SceneNpc()
    {
      this.MsgId = 417013259u;
    }
    
    [ProtoMember(1, IsRequired = false, Name=@"npcid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(UInt32))]
    public UInt32 npcid;
    [ProtoMember(2, IsRequired = false, Name=@"angle", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int angle;
    /// <summary>
    /// Stays null until a field 3 read or a caller sets it, and Write skips it while it is null.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"position", DataFormat = DataFormat.Default)]
    [DefaultValue(default(Point3))]
    public Point3 position;
    [ProtoMember(4, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state;
    [ProtoMember(5, IsRequired = false, Name=@"dungeon_uid", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(UInt32))]
    public UInt32 dungeon_uid;
    
    /// <summary>
    /// Unlike Read, this does not reset extend, so unknown fields from earlier updates remain in
    /// the table.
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
            this.npcid = reader.ReadUInt32();
            mUpdateFieldFlag.Add("npcid");
            break;
          }
          case 2:
          {
            this.angle = reader.ReadInt32();
            mUpdateFieldFlag.Add("angle");
            break;
          }
          case 3:
          {
            // Field 3 is length-delimited. StartSubItem limits Point3.Read to those bytes, and
            // EndSubItem moves past them.
            SubItemToken pToken = ProtoReader.StartSubItem(reader);
            // An existing Point3 instance is reused rather than replaced. A new one is created
            // only when none exists yet.
            if(this.position == null)
            this.position = new Point3();
            this.position.Read(reader);
            ProtoReader.EndSubItem(pToken, reader);
            // Flagged only after the whole sub-message has been read and closed.
            mUpdateFieldFlag.Add("position");
            break;
          }
          case 4:
          {
            this.state = reader.ReadInt32();
            mUpdateFieldFlag.Add("state");
            break;
          }
          case 5:
          {
            this.dungeon_uid = reader.ReadUInt32();
            mUpdateFieldFlag.Add("dungeon_uid");
            break;
          }
          default:
          {
            LuaEnv l = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
            }
            // The sync variant receives the same flag collection, so unknown fields are handled
            // alongside the known ones in this update.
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
            this.npcid = reader.ReadUInt32();
            break;
          }
          case 2:
          {
            this.angle = reader.ReadInt32();
            break;
          }
          case 3:
          {
            SubItemToken pToken = ProtoReader.StartSubItem(reader);
            if(this.position == null)
            this.position = new Point3();
            this.position.Read(reader);
            ProtoReader.EndSubItem(pToken, reader);
            break;
          }
          case 4:
          {
            this.state = reader.ReadInt32();
            break;
          }
          case 5:
          {
            this.dungeon_uid = reader.ReadUInt32();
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
      // npcid and dungeon_uid are compared with an unsigned zero, and a zero value is left out.
      if(this.npcid != default(UInt32))
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.npcid, writer);
      }
      if(this.angle != default(int))
      {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.angle, writer);
      }
      // Position is written as a length-delimited sub-message. Point3.Write fills the span that
      // StartSubItem opens and EndSubItem closes.
      if(this.position != null)
      {
        ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
        SubItemToken pToken = ProtoWriter.StartSubItem(this.position, writer);
        this.position.Write(writer);
        ProtoWriter.EndSubItem(pToken, writer);
      }
      if(this.state != default(int))
      {
        ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
        ProtoWriter.WriteInt32(this.state, writer);
      }
      if(this.dungeon_uid != default(UInt32))
      {
        ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
        ProtoWriter.WriteUInt32(this.dungeon_uid, writer);
      }
    }
  }
} // end of namespace game_common.net_msg
