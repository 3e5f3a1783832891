/*
 * Serializes and deserializes four flat log-record messages with protobuf-net through explicit
 * Read and Write overrides of ProtoBuf.Net.Msg. Each constructor stamps its class's MsgId, and
 * Read uses that id when it hands unrecognised field numbers to LuaProtoUtility, which collects
 * them in a Lua table held in extend. Write and Read form a pair keyed by field number and wire
 * type. Write emits a field only when its value differs from zero or the empty string, and Read
 * assigns whatever numbered fields arrive and leaves the rest as they were. All four classes share
 * fields 1 to 5 and end with happend_time, log_time and device, but the numbers in between differ
 * per class.
 */
#pragma warning disable 1591

#region Designer generated code

using System;
using System.ComponentModel;
using pbc = global::ProtoBuf.Meta;

namespace game_common.net_msg
{
  /// <summary>
  /// Log record with eleven numbered fields; dim_prof at 6 and task_id at 7 exist only in this
  /// class, which pushes happend_time, log_time and device to 9, 10 and 11.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_task")]
  public class tbllog_task : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Read passes MsgId to LuaProtoUtility when it builds the extend table, so the id must be set
    /// here before any Read; each of the four classes sets a different constant.
    /// </summary>
    public tbllog_task() {MsgId = 89959829;}

    /// <summary>
    /// The ProtoMember attributes state the same numbering that Read and Write spell out. Changing
    /// a number in one place without the other two makes the class disagree with itself. Unsigned
    /// values go out as plain varints, so 1 costs one byte and 128 costs two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint role_id;

    /// <summary>
    /// The initializer to "" matters: Write compares against "" to decide whether to emit field 3,
    /// so a freshly built record sends nothing for it, and Read only overwrites it when field 3 is
    /// present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int dim_level;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dim_prof", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int dim_prof;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int task_id;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int status;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int happend_time;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int log_time;

    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device = "";
    /// <summary>
    /// Holds field numbers this class does not recognise, as a Lua table filled during Read. It
    /// stays null when every incoming field is known. Write never emits its contents, so
    /// unrecognised fields are not sent back out by this class.
    /// </summary>
    public XLua.LuaTable extend;
    /// <summary>
    /// Reads fields from the current position until the reader reports no further header. Known
    /// numbers overwrite the matching field, and fields absent from the stream keep whatever value
    /// the object already held, so reusing an instance can mix old and new values. An empty message
    /// leaves every field untouched and extend null.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      // Clearing extend first stops unknown fields from an earlier Read of this instance from
      // surviving into the new result; a table is built again only if this message carries an
      // unknown number.
      extend = null;
      int num;
      // protobuf-net's ReadFieldHeader returns the next field number, or zero at the end of the
      // message, which ends the loop; each header must be followed by exactly one read or skip of
      // its value before the next call.
      while((num = reader.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          case 1:
          {
            // If field 1 appears twice, the later value wins because each occurrence simply
            // reassigns the field; the same holds for every known case below.
            this.id = reader.ReadUInt32();
            break;
          }
          case 2:
          {
            this.role_id = reader.ReadUInt32();
            break;
          }
          case 3:
          {
            this.platform = reader.ReadString();
            break;
          }
          case 4:
          {
            this.account_name = reader.ReadString();
            break;
          }
          case 5:
          {
            this.dim_level = reader.ReadInt32();
            break;
          }
          case 6:
          {
            this.dim_prof = reader.ReadInt32();
            break;
          }
          case 7:
          {
            this.task_id = reader.ReadInt32();
            break;
          }
          case 8:
          {
            this.status = reader.ReadInt32();
            break;
          }
          case 9:
          {
            this.happend_time = reader.ReadInt32();
            break;
          }
          case 10:
          {
            this.log_time = reader.ReadInt32();
            break;
          }
          case 11:
          {
            this.device = reader.ReadString();
            break;
          }
          // Any number outside 1 to 11, such as a field added by a newer schema, lands here
          // instead of being dropped or raising an error in this method.
          default:
            // The Lua environment is fetched only on this path, so messages made entirely of known
            // fields never touch LuaManager.
            var luaenv = LuaManager.Instance.LuaEnv;
            // The table is created lazily, at most once per Read: with unknown fields 12 and 15 in
            // one message, the first creates it and both are stored in the same table.
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            // This call is the only step in this branch that consumes the unknown field's value,
            // which the next ReadFieldHeader relies on; it receives the table, MsgId and the field
            // number.
            global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes fields in ascending number order and skips each one whose value equals its type's
    /// default, so an all-default record produces zero bytes. A zero or empty value therefore
    /// cannot be told apart from an absent one on the receiving side.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      // Each header pairs the field number with a wire type, Variant for numbers and String
      // (length-prefixed) for text; the reading side must expect the same type for the same
      // number.
      if(this.id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
      }
      if(this.role_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
      }
      // For platform = "web", this writes tag byte 0x1A (3 shifted left three bits, plus wire type
      // 2), a length byte of 3, then the three UTF-8 bytes.
      if(this.platform != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
      }
      if(this.account_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
      }
      // Signed ints use TwosComplement, not ZigZag, so a negative dim_level such as -1 is
      // sign-extended into a ten-byte varint, while 5 is the single byte 0x05 after tag byte 0x28.
      if(this.dim_level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
      }
      if(this.dim_prof != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_prof, writer);
      }
      if(this.task_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
      }
      // Example: status = 3 emits tag byte 0x40 (8 << 3, wire type 0) followed by 0x03; status = 0
      // emits nothing.
      if(this.status != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.status, writer);
      }
      if(this.happend_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
      }
      if(this.log_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
      }
      // device comes last as field 11; an empty value leaves it out of the message, and the reader
      // then keeps its own current device value.
      if(this.device != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
      }
    }      
  }

  /// <summary>
  /// Matches tbllog_task for fields 1 to 5, then puts pvp_id at 6 and status at 7 where tbllog_task
  /// has dim_prof and task_id, so bytes written by one class mean different fields to the other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_pvp")]
  public class tbllog_pvp : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// A distinct id from the other three classes; inside this class it is used only in the default
    /// branch of Read.
    /// </summary>
    public tbllog_pvp() {MsgId = 3356724090;}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint role_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int dim_level;

    /// <summary>
    /// Field 6 here is pvp_id, while in tbllog_task the same number is dim_prof, so a record parsed
    /// with the wrong class puts the pvp_id value into dim_prof.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pvp_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int pvp_id;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int status;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int happend_time;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int log_time;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device = "";
    /// <summary>
    /// Same lifecycle as extend in tbllog_task: reset on each Read, created on demand by the first
    /// unknown field, and left out by Write.
    /// </summary>
    public XLua.LuaTable extend;
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          case 1:
          {
            this.id = reader.ReadUInt32();
            break;
          }
          case 2:
          {
            this.role_id = reader.ReadUInt32();
            break;
          }
          case 3:
          {
            this.platform = reader.ReadString();
            break;
          }
          case 4:
          {
            this.account_name = reader.ReadString();
            break;
          }
          case 5:
          {
            this.dim_level = reader.ReadInt32();
            break;
          }
          case 6:
          {
            this.pvp_id = reader.ReadInt32();
            break;
          }
          case 7:
          {
            this.status = reader.ReadInt32();
            break;
          }
          case 8:
          {
            this.happend_time = reader.ReadInt32();
            break;
          }
          case 9:
          {
            this.log_time = reader.ReadInt32();
            break;
          }
          case 10:
          {
            this.device = reader.ReadString();
            break;
          }
          // Numbers 11 and up fall here for this class, while tbllog_task still treats 11 as
          // device; the same bytes can add an entry to extend here but set a string field there.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Mirrors Read's numbering one to one, so adding a field means a new case in Read, a new
    /// guarded block here and a new ProtoMember attribute, all with the same number.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
      }
      if(this.role_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
      }
      if(this.platform != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
      }
      if(this.account_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
      }
      if(this.dim_level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
      }
      // Example: pvp_id = 300 emits tag 0x30 (6 << 3) and the varint bytes 0xAC 0x02, since 300
      // splits into the low seven bits 44 with the continuation bit set, then 2.
      if(this.pvp_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.pvp_id, writer);
      }
      if(this.status != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.status, writer);
      }
      if(this.happend_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
      }
      if(this.log_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
      }
      // The != "" test compares string contents in C#, so any non-empty device goes out as field
      // 10 with wire type String.
      if(this.device != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
      }
    }      
  }

  /// <summary>
  /// Fields 6 and 7 carry skill_id and used_num, both signed ints, followed by the shared time and
  /// device fields at 8 to 10.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_skill")]
  public class tbllog_skill : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// The constructor only stamps MsgId; every data field starts at zero or the empty string from
    /// its declaration.
    /// </summary>
    public tbllog_skill() {MsgId = 2500556173;}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint role_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int dim_level;

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"skill_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int skill_id;

    /// <summary>
    /// A used_num of 0 is never transmitted, so a reader cannot tell zero uses from a missing field
    /// and keeps its previous value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"used_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int used_num;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int happend_time;

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int log_time;

    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device = "";
    public XLua.LuaTable extend;
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          // Cases 1 to 5 decode identically in all four classes, so those fields keep their
          // meaning whichever of these classes parses the bytes.
          case 1:
          {
            this.id = reader.ReadUInt32();
            break;
          }
          case 2:
          {
            this.role_id = reader.ReadUInt32();
            break;
          }
          case 3:
          {
            this.platform = reader.ReadString();
            break;
          }
          case 4:
          {
            this.account_name = reader.ReadString();
            break;
          }
          case 5:
          {
            this.dim_level = reader.ReadInt32();
            break;
          }
          case 6:
          {
            this.skill_id = reader.ReadInt32();
            break;
          }
          // Field 7 fills used_num here; the same number is status in tbllog_pvp and task_id in
          // tbllog_task.
          case 7:
          {
            this.used_num = reader.ReadInt32();
            break;
          }
          case 8:
          {
            this.happend_time = reader.ReadInt32();
            break;
          }
          case 9:
          {
            this.log_time = reader.ReadInt32();
            break;
          }
          case 10:
          {
            this.device = reader.ReadString();
            break;
          }
          // As in tbllog_pvp, unknown numbers for this class start at 11.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Write order sets byte order: with only skill_id = 2 and used_num = 1 set, the output is 0x30
    /// 0x02 0x38 0x01.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
      }
      if(this.role_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
      }
      if(this.platform != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
      }
      if(this.account_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
      }
      if(this.dim_level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
      }
      if(this.skill_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.skill_id, writer);
      }
      if(this.used_num != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.used_num, writer);
      }
      if(this.happend_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
      }
      // happend_time and log_time are plain signed varints, so any non-negative value takes at
      // most five bytes after its tag.
      if(this.log_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
      }
      if(this.device != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
      }
    }      
  }

  /// <summary>
  /// No event-specific field: after the shared fields 1 to 5 it goes straight to happend_time,
  /// log_time and device at 6, 7 and 8.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_checkin")]
  public class tbllog_checkin : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Its MsgId differs from the other three, and the Lua table built in Read is created with it.
    /// </summary>
    public tbllog_checkin() {MsgId = 2285403458;}

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint id;

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((uint)0)]
    public uint role_id;

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string platform = "";

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account_name = "";

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int dim_level;

    /// <summary>
    /// happend_time sits at 6 here but at 8 or 9 in the other classes, so timestamps decoded with
    /// the wrong class land in unrelated fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int happend_time;

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue((int)0)]
    public int log_time;

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string device = "";
    public XLua.LuaTable extend;
    /// <summary>
    /// Same reading rules as the other classes, but the known range is only 1 to 8.
    /// </summary>
    public override void Read(global::ProtoBuf.ProtoReader reader)
    {
      extend = null;
      int num;
      while((num = reader.ReadFieldHeader()) > 0)
      {
        switch(num)
        {
          case 1:
          {
            this.id = reader.ReadUInt32();
            break;
          }
          case 2:
          {
            this.role_id = reader.ReadUInt32();
            break;
          }
          case 3:
          {
            this.platform = reader.ReadString();
            break;
          }
          case 4:
          {
            this.account_name = reader.ReadString();
            break;
          }
          case 5:
          {
            this.dim_level = reader.ReadInt32();
            break;
          }
          case 6:
          {
            this.happend_time = reader.ReadInt32();
            break;
          }
          case 7:
          {
            this.log_time = reader.ReadInt32();
            break;
          }
          case 8:
          {
            this.device = reader.ReadString();
            break;
          }
          // Fields 9 and up reach this branch here, whereas field 9 is happend_time in tbllog_task
          // and log_time in tbllog_pvp and tbllog_skill.
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            global::LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, num);
            break;
        }
      }
    }
    
    /// <summary>
    /// Writes at most eight fields; for an instance where only role_id = 7 is set, the output is
    /// the two bytes 0x10 0x07.
    /// </summary>
    public override void Write(global::ProtoBuf.ProtoWriter writer)
    {
      if(this.id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
      }
      if(this.role_id != default(uint))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
      }
      if(this.platform != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
      }
      if(this.account_name != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
      }
      if(this.dim_level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
      }
      if(this.happend_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
      }
      if(this.log_time != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
      }
      // device = "ab" writes tag 0x42 (8 << 3 | 2), length 0x02, then the two bytes; an empty
      // device writes nothing, so the message ends after log_time.
      if(this.device != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
        global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
      }
    }      
  }
}

#endregion

#pragma warning restore 1591
