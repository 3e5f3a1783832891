/*
 * Requests and responses for strengthening manual items, plus a registration step that maps
 * message ids to their creator types. Register passes each type and its numeric id to
 * MsgFactory.RegCreator. For the classes defined here, the registered id equals the MsgId their
 * constructor sets. Field-bearing messages decode known fields in Read and route unknown ones into
 * a Lua table via LuaProtoUtility. Write skips zero-valued fields. The helper classes copy every
 * field, or merge only the non-zero ones.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;
using LuaInterface = XLua;
namespace game_common.net_msg
{
    public class ManualMsg_register
    {
        /// <summary>
        /// Makes one RegCreator call per message type, thirteen in all. Each call pairs a generic
        /// type with the id that MsgFactory will associate with it. A type left off this list is
        /// never registered with MsgFactory, and giving two types the same id would make the
        /// pairing ambiguous.
        /// </summary>
        public static void Register()
        {
            MsgFactory.RegCreator<MsgRequestStrengthManual>(2239618648u);
            MsgFactory.RegCreator<MsgResponseStrengthManual>(1413149014u);
            MsgFactory.RegCreator<MsgRequestAutoStrengthManual>(57877279u);
            MsgFactory.RegCreator<MsgRequestHandBook>(2102104973u);
            MsgFactory.RegCreator<MsgResponseHandBook>(2956970364u);
            MsgFactory.RegCreator<MsgRequestActivateHandBook>(438681u);
            MsgFactory.RegCreator<MsgResponseActivateHandBook>(894726153u);
            MsgFactory.RegCreator<MsgRequestActivateHandBookGroup>(3511974893u);
            MsgFactory.RegCreator<MsgResponseActivateHandBookGroup>(61533686u);
            MsgFactory.RegCreator<MsgRequestResolvePieces>(920920663u);
            MsgFactory.RegCreator<MsgResponseResolvePieces>(3400326643u);
            MsgFactory.RegCreator<MsgRequestJoinRewardCnt>(1354627049u);
            MsgFactory.RegCreator<MsgResponseJoinRewardCnt>(2901739597u);
        }
    }

    /// <summary>
    /// Carries three ints on fields 1 to 3: manual_id, use_id and times. Each is encoded as a
    /// varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestStrengthManual")]
  public class MsgRequestStrengthManual : Msg
  {
    public MsgRequestStrengthManual()
    {
            this.MsgId = 2239618648u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"manual_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int manual_id = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"use_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int use_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int times = default(int);
    public LuaInterface.LuaTable extend = null;

    /// <summary>
    /// Reads headers until the end of the message, and puts fields 1, 2 and 3 into their matching
    /// members. Members whose field does not appear keep their current values, because Read does
    /// not reset them.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
      // Drops any Lua table left over from a previous decode of this instance.
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            manual_id = reader.ReadInt32();
            break;
          case 2:
            use_id = reader.ReadInt32();
            break;
          case 3:
            times = reader.ReadInt32();
            break;
          // An unrecognised field number is added to extend, which is created on first use for
          // this MsgId.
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
    /// Each field is written only when non-zero, in field-number order. For example, times = 0 with
    /// manual_id = 7 and use_id = 2 produces fields 1 and 2 only.
    /// </summary>
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (manual_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(manual_id, writer);
      }
      if (use_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(use_id, writer);
      }
      if (times != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(times, writer);
      }
    }
  }
    /// <summary>
    /// Carries four ints: result, manual_id, level and get_exp on fields 1 to 4. Decoding and
    /// encoding follow the same pattern as the request.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgResponseStrengthManual")]
  public class MsgResponseStrengthManual : Msg
  {
    public MsgResponseStrengthManual()
    {
            this.MsgId = 1413149014u;
    }

    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"manual_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int manual_id = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int level = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"get_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int get_exp = default(int);
    public LuaInterface.LuaTable extend = null;

    /// <summary>
    /// Works like the request's Read, extended to four fields. Unknown field numbers go to extend.
    /// </summary>
    public  override void Read(ProtoBuf.ProtoReader reader)
    {
      this.extend = null;
      int field;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            result = reader.ReadInt32();
            break;
          case 2:
            manual_id = reader.ReadInt32();
            break;
          case 3:
            level = reader.ReadInt32();
            break;
          case 4:
            get_exp = reader.ReadInt32();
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
    /// A zero result, level or get_exp is not sent, so the receiver cannot tell it apart from an
    /// absent field.
    /// </summary>
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
      if (result != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
      }
      if (manual_id != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(manual_id, writer);
      }
      if (level != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(level, writer);
      }
      if (get_exp != default(int))
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(get_exp, writer);
      }
    }
  }
    /// <summary>
    /// Has no fields. Read and Write are empty, and the message is identified only by its MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestAutoStrengthManual")]
  public class MsgRequestAutoStrengthManual : Msg
  {
    public MsgRequestAutoStrengthManual()
    {
            this.MsgId = 57877279u;
    }

    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }
    /// <summary>
    /// Has no fields either. It is identified only by its MsgId.
    /// </summary>
    [Serializable, ProtoContract(Name = @"MsgRequestHandBook")]
  public class MsgRequestHandBook : Msg
  {
    public MsgRequestHandBook()
    {
            this.MsgId = 2102104973u;
    }

    public LuaInterface.LuaTable extend = null;

    public  override void Read(ProtoBuf.ProtoReader reader)
    {
    }
    public  override void Write(ProtoBuf.ProtoWriter writer)
    {
    }
  }

  /// <summary>
  /// Copy assigns all three fields unconditionally, zeros included.
  /// </summary>
  public class MsgRequestStrengthManualHelper
  {
    public static void Copy(MsgRequestStrengthManual dest, MsgRequestStrengthManual src)
    {
      dest.manual_id = src.manual_id;
      dest.use_id = src.use_id;
      dest.times = src.times;
    }

    /// <summary>
    /// Merge treats zero as unset. For example, dest {manual_id 4, times 10} merged with src
    /// {manual_id 0, times 1} becomes {manual_id 4, times 1}.
    /// </summary>
    public static void Merge(MsgRequestStrengthManual dest, MsgRequestStrengthManual src)
    {
      if (src.manual_id != default(int))
      {
        dest.manual_id = src.manual_id;
      }
      if (src.use_id != default(int))
      {
        dest.use_id = src.use_id;
      }
      if (src.times != default(int))
      {
        dest.times = src.times;
      }

    }



  }

  public class MsgResponseStrengthManualHelper
  {
    /// <summary>
    /// Copy assigns all four response fields, including zeros.
    /// </summary>
    public static void Copy(MsgResponseStrengthManual dest, MsgResponseStrengthManual src)
    {
      dest.result = src.result;
      dest.manual_id = src.manual_id;
      dest.level = src.level;
      dest.get_exp = src.get_exp;
    }

    /// <summary>
    /// Merge cannot clear a field back to 0, because a zero in src is skipped.
    /// </summary>
    public static void Merge(MsgResponseStrengthManual dest, MsgResponseStrengthManual src)
    {
      if (src.result != default(int))
      {
        dest.result = src.result;
      }
      if (src.manual_id != default(int))
      {
        dest.manual_id = src.manual_id;
      }
      if (src.level != default(int))
      {
        dest.level = src.level;
      }
      if (src.get_exp != default(int))
      {
        dest.get_exp = src.get_exp;
      }

    }



  }

  /// <summary>
  /// There are no fields to transfer, so Copy and Merge are no-ops.
  /// </summary>
  public class MsgRequestAutoStrengthManualHelper
  {
    public static void Copy(MsgRequestAutoStrengthManual dest, MsgRequestAutoStrengthManual src)
    {
    }

    public static void Merge(MsgRequestAutoStrengthManual dest, MsgRequestAutoStrengthManual src)
    {
    }



  }

  public class MsgRequestHandBookHelper
  {
    public static void Copy(MsgRequestHandBook dest, MsgRequestHandBook src)
    {
    }

    public static void Merge(MsgRequestHandBook dest, MsgRequestHandBook src)
    {
    }



  }

}
