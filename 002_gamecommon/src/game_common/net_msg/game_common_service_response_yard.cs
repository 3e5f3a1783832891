/*
 * Defines the yard and food-formula request and response messages, each a ProtoBuf.Net.Msg that
 * sets its own MsgId in the constructor and encodes its fields by hand. Where a message has
 * fields, Read loops over field headers until ReadFieldHeader returns zero, copies the field
 * numbers it knows into typed fields, and passes any other field number to LuaProtoUtility, which
 * fills a lazily created XLua table kept in extend. Write emits only the known fields, skips any
 * scalar equal to zero, and does not write extend back out. MaterialItem is nested as a
 * length-prefixed sub-message inside the two requests that carry an info list.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using ProtoBuf;
using System.ComponentModel;

namespace game_common.net_msg
{
	/// <summary>
	/// Request with no body fields: Write emits nothing, and Read returns without touching the
	/// reader, so extend stays null for this type.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgOpenYardResquest")]
  public class MsgOpenYardResquest : ProtoBuf.Net.Msg
  {
    /// <summary>
    /// Would hold unrecognised fields as a Lua table, but this type's empty Read never assigns it.
    /// </summary>
    public XLua.LuaTable extend = null;

    public MsgOpenYardResquest()
    {
      // The id is fixed per class, and every type in this file sets a different value, so it can
      // tell these messages apart.
      MsgId = 1830503601;
    }

    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }


  }
	/// <summary>
	/// Reply carrying a single result code in field 1; its fields-beyond-1 are kept in extend
	/// rather than dropped.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgOpenYardResponse")]
	public class MsgOpenYardResponse : ProtoBuf.Net.Msg
	{
    /// <summary>
    /// Lua table of fields whose numbers this class does not handle; stays null until Read meets
    /// the first such field.
    /// </summary>
    public XLua.LuaTable extend = null;
    public MsgOpenYardResponse()
    {
      MsgId = 154801641;
    }

		/// <summary>
		/// Zero is never written by Write, so a result of 0 arrives as an absent field and is seen
		/// only as the value the instance already held.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		/// <summary>
		/// Fills result from field 1 and routes every other field number into extend. Only fields
		/// present on the wire are assigned, so a field missing from the input keeps whatever value
		/// this instance held before.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      // Cleared first so a reused instance does not carry over unknown fields from a previous
      // Read.
      extend = null;
      int field = 0;
      // ReadFieldHeader yields 0 at the end of the input or of the enclosing sub-item, which ends
      // the loop.
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          default:
            // Any field number without its own case lands here, including fields added to the
            // message after this class.
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              // Created once per Read, on the first unknown field, and tagged with this message's
              // MsgId; later unknown fields go into the same table.
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            // Receives the reader positioned at the unknown field's value, together with the field
            // number, and stores that value into extend.
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }
      }

    }

		public override void Write(ProtoWriter writer)
		{
			// Field 1 with varint wire type gives header byte 0x08, so result = 3 is written as
			// 0x08 0x03; a negative value such as -1 is sign-extended under protobuf int32 rules
			// and takes ten value bytes.
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
		}

  }
	/// <summary>
	/// Empty request like the open-yard one: nothing is read or written, and extend is never set.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExtendYardResquest")]
  public class MsgExtendYardResquest : ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend = null;

    public MsgExtendYardResquest()
    {
      MsgId = 3003088629;
    }

    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }


  }
	/// <summary>
	/// Reply to the extend-yard request, with the same single-field layout as the open-yard reply.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgExtendYardResponse")]
	public class MsgExtendYardResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;
    public MsgExtendYardResponse()
    {
      MsgId = 3604885421;
    }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		/// <summary>
		/// Same loop as the other single-result replies: field 1 fills result, everything else goes
		/// to extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          default:
            // The Lua environment is fetched only when an unknown field actually appears, so
            // messages holding only known fields never touch it.
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }
      }

    }

		public override void Write(ProtoWriter writer)
		{
			// A zero result is omitted from the output, so an all-zero reply writes no bytes at
			// all.
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
		}

  }
	/// <summary>
	/// Request with three varint fields: uid in field 1, yard_id in field 2 and material_id in
	/// field 3.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardPlantResquest")]
	public class MsgYardPlantResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		/// <summary>
		/// Unsigned, read and written with the UInt32 calls, so values above int.MaxValue keep
		/// their meaning.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"yard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint yard_id;

		/// <summary>
		/// Signed, unlike uid and yard_id, so it uses ReadInt32 and WriteInt32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"material_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int material_id;

    public MsgYardPlantResquest()
    {
      MsgId = 809836975;
    }


		/// <summary>
		/// Each known field number fills its own member; fields may arrive in any order, and a
		/// repeated number simply overwrites the earlier value.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.uid = reader.ReadUInt32();
            break;
          case 2:
            this.yard_id = reader.ReadUInt32();
            break;
          case 3:
            this.material_id = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		/// <summary>
		/// With uid = 7, yard_id = 2 and material_id = 0 the output is 0x08 0x07 0x10 0x02;
		/// material_id is left out because it equals zero.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (uid != default(uint)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.uid, writer); }
			if (yard_id != default(uint)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.yard_id, writer); }
			if (material_id != default(int)) { ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.material_id, writer); }
		}
	}

	/// <summary>
	/// Reply with a result code in field 1 and a times count in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardPlantResponse")]
	public class MsgYardPlantResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		/// <summary>
		/// Like result, a zero times value is not sent and is seen as absent by Read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int times;

    public MsgYardPlantResponse()
    {
      MsgId = 1415868663;
    }

		/// <summary>
		/// result and times are each set only if their field appears; unknown numbers fill extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          case 2:
            this.times = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		/// <summary>
		/// Header bytes are 0x08 for result and 0x10 for times; either is skipped when zero.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
			if (times != default(int)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.times, writer); }
		}
	}

	/// <summary>
	/// Request identifying one plant by uid (field 1) within a yard (field 2).
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardReapResquest")]
	public class MsgYardReapResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"yard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint yard_id;

    public MsgYardReapResquest()
    {
      MsgId = 3773454844;
    }

		/// <summary>
		/// Field 1 is read as unsigned uid and field 2 as unsigned yard_id; any other number is
		/// stored in extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.uid = reader.ReadUInt32();
            break;
          case 2:
            this.yard_id = reader.ReadUInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		/// <summary>
		/// uid = 0 or yard_id = 0 cannot be distinguished from a missing field on the receiving
		/// side, since neither is written.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (uid != default(uint)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.uid, writer); }
			if (yard_id != default(uint)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.yard_id, writer); }
		}
	}

	/// <summary>
	/// Reply with only a result code in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardReapResponse")]
	public class MsgYardReapResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

    public MsgYardReapResponse()
    {
      MsgId = 2227898532;
    }

		/// <summary>
		/// Single known field; every other field number is kept in extend for the Lua side.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		public override void Write(ProtoWriter writer)
		{
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
		}
	}

	/// <summary>
	/// Request keyed by yard only; here field 1 is yard_id, not uid as in the single-plant
	/// requests, so field numbers do not line up across types.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardAllReapResquest")]
	public class MsgYardAllReapResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"yard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint yard_id;

    public MsgYardAllReapResquest()
    {
      MsgId = 198437201;
    }

		/// <summary>
		/// Field 1 fills yard_id as an unsigned value; other numbers go to extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.yard_id = reader.ReadUInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		public override void Write(ProtoWriter writer)
		{
			// Writes header 0x08 followed by yard_id as a varint, for example 0x08 0x05 for yard
			// 5; nothing when yard_id is zero.
			if (yard_id != default(uint)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.yard_id, writer); }
		}
	}

	/// <summary>
	/// Reply holding only a result code in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgYardAllReapResponse")]
	public class MsgYardAllReapResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

    public MsgYardAllReapResponse()
    {
      MsgId = 1878177801;
    }

		/// <summary>
		/// Same result-only decoding as the other replies in this file.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		public override void Write(ProtoWriter writer)
		{
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
		}
	}

	/// <summary>
	/// Same wire layout as the single-reap request: uid in field 1, yard_id in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRemoveYardPlantResquest")]
	public class MsgRemoveYardPlantResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint uid;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"yard_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(uint))]
		public uint yard_id;

    public MsgRemoveYardPlantResquest()
    {
      MsgId = 56941227;
    }

		/// <summary>
		/// Both known fields are unsigned; any other field number lands in extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.uid = reader.ReadUInt32();
            break;
          case 2:
            this.yard_id = reader.ReadUInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		/// <summary>
		/// Fields are written in number order, uid before yard_id, each only when non-zero.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (uid != default(uint)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.uid, writer); }
			if (yard_id != default(uint)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteUInt32(this.yard_id, writer); }
		}
	}

	/// <summary>
	/// Reply with only a result code in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRemoveYardPlantResponse")]
	public class MsgRemoveYardPlantResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

    public MsgRemoveYardPlantResponse()
    {
      MsgId = 1732611059;
    }

		/// <summary>
		/// Decodes result from field 1; unknown numbers are collected in extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		public override void Write(ProtoWriter writer)
		{
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
		}

  }
	/// <summary>
	/// Empty request: Read and Write do nothing, so no fields are carried.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckYardExpResquest")]
  public class MsgCheckYardExpResquest : ProtoBuf.Net.Msg
  {
    public XLua.LuaTable extend = null;

    public MsgCheckYardExpResquest()
    {
      MsgId = 556204381;
    }

    public override void Read(ProtoReader reader)
    {
    }

    public override void Write(ProtoWriter writer)
    {
    }


  }
	/// <summary>
	/// Reply carrying two signed counters, yard_exp in field 1 and yard_level in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckYardExpResponse")]
	public class MsgCheckYardExpResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;
    public MsgCheckYardExpResponse()
    {
      MsgId = 1158041605;
    }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"yard_exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int yard_exp;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"yard_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int yard_level;

		/// <summary>
		/// Each counter is assigned only if its field is present; a level or exp of zero therefore
		/// arrives as an absent field.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.yard_exp = reader.ReadInt32();
            break;
          case 2:
            this.yard_level = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }

		/// <summary>
		/// With yard_exp = 120 and yard_level = 0 the output is 0x08 followed by 0x78; the level is
		/// omitted.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (yard_exp != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.yard_exp, writer); }
			if (yard_level != default(int)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.yard_level, writer); }
		}
	}

	/// <summary>
	/// Empty request; its Read and Write bodies are empty.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckFoodFormuleResquest")]
	public class MsgCheckFoodFormuleResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

    public MsgCheckFoodFormuleResquest()
    {
      MsgId = 605719103;
    }

		public override void Read(ProtoReader reader)
		{
    }
		public override void Write(ProtoWriter writer)
		{
    }

  }
	/// <summary>
	/// Reply with a result code, a food_id, a repeated material_list in field 3 and a times count
	/// in field 4.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgCheckFoodFormuleResponse")]
	public class MsgCheckFoodFormuleResponse : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

    public MsgCheckFoodFormuleResponse()
    {
      MsgId = 1077664615;
    }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"food_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int food_id;

		/// <summary>
		/// Repeated field with no default attribute; it starts as an empty list so Read can append
		/// and Write can iterate without a null check failing.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name = @"material_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> material_list = new List<int>();

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int times;

		/// <summary>
		/// Accepts material_list in both packed and unpacked form, so either encoding from the
		/// sender decodes to the same list.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.result = reader.ReadInt32();
            break;
          case 2:
            this.food_id = reader.ReadInt32();
            break;
          case 3:
            // Wire type String on field 3 means the packed form: one length-prefixed block holding
            // all values as back-to-back varints.
            if (reader.WireType == WireType.String)
            {
              // Limits reading to the block's length; the returned token must be handed to
              // EndSubItem to restore the outer limit.
              var lastRead = ProtoReader.StartSubItem(reader);

              // True while bytes remain in the block, and sets the wire type to Variant so each
              // ReadInt32 decodes one element.
              while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                this.material_list.Add(reader.ReadInt32());

              // Values are appended to the existing list, which is not cleared, so entries already
              // in it stay in front of the new ones.
              ProtoReader.EndSubItem(lastRead, reader);
            }
            else
            {
              // Unpacked form: each element has its own field 3 header; the number is remembered
              // so the loop can recognise further ones.
              var lastFieldNumer = reader.FieldNumber;
              do
              {
                this.material_list.Add(reader.ReadInt32());
              }
              while (reader.TryReadFieldHeader(lastFieldNumer));
            }
            break;
          case 4:
            this.times = reader.ReadInt32();
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		public override void Write(ProtoWriter writer)
		{
			if (result != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.result, writer); }
			if (food_id != default(int)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.food_id, writer); }
			// Always written unpacked, one header 0x18 per element, so [5,7] becomes 0x18 0x05
			// 0x18 0x07 and an empty list writes nothing.
			if (material_list != null) 
			{
				foreach (var item in material_list)
				{
					ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(item, writer);
				}
			}
			// times follows the list as field 4, header 0x20, and is skipped when zero.
			if (times != default(int)) { ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.times, writer); }
    }

  }
	/// <summary>
	/// Material entry sent inside the info lists of the use and compose requests; it is a Msg with
	/// its own MsgId, though here it is only ever written as a nested sub-message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MaterialItem")]
	public class MaterialItem : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;
    public MaterialItem()
    {
      MsgId = 3472002366;
    }

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bag_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int bag_index;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int num;

		/// <summary>
		/// When called for a nested entry, the reader is already limited to the sub-item, so
		/// ReadFieldHeader returns 0 at its end and only that entry's bytes are consumed.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            this.bag_index = reader.ReadInt32();
            break;
          case 2:
            this.num = reader.ReadInt32();
            break;
          default:
            // Unknown fields inside one entry go into that entry's own extend table, tagged with
            // MaterialItem's MsgId rather than the parent's.
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }

		/// <summary>
		/// bag_index = 2 and num = 4 encode as 0x08 0x02 0x10 0x04; either field is left out when
		/// zero.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (bag_index != default(int)) { ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.bag_index, writer); }
			if (num != default(int)) { ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoWriter.WriteInt32(this.num, writer); }
		}
	}

	/// <summary>
	/// Request sending a list of material entries in field 1, each encoded as a nested
	/// MaterialItem.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgUseFoodFormuleResquest")]
	public class MsgUseFoodFormuleResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;

    public MsgUseFoodFormuleResquest()
    {
      MsgId = 1849873682;
    }

		/// <summary>
		/// Starts empty rather than null, so Read can clear and fill it and Write can loop over it
		/// directly.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MaterialItem> info = new List<MaterialItem>();

		/// <summary>
		/// Decodes consecutive field 1 entries into info; every other field number goes to extend.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            var lastFieldNumber = reader.FieldNumber;
            // The list is emptied each time field 1 starts a run, so if field 1 reappears after
            // another field, only the later run is kept.
            info.Clear();
            do
            {
              // Each entry is a length-prefixed sub-message; StartSubItem limits the reader to it
              // and EndSubItem restores the outer position.
              var lastRead = ProtoReader.StartSubItem(reader);
              MaterialItem new_info;
              new_info = new MaterialItem();
              // A fresh item per entry, so no values carry over between list elements.
              new_info.Read(reader);
              info.Add(new_info);
              ProtoReader.EndSubItem(lastRead, reader);
            }
            while (reader.TryReadFieldHeader(lastFieldNumber));
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }
		/// <summary>
		/// Writes one length-prefixed field 1 per entry; with one item of bag_index 2 and num 4 the
		/// output is 0x0A 0x04 0x08 0x02 0x10 0x04.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (info != null) 
			{
				
				foreach(var item in info)
				{
					// Wire type String announces a length-delimited value, which is what
					// StartSubItem and EndSubItem produce around the item's bytes.
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					var sub = ProtoWriter.StartSubItem(item, writer);
					// Must sit between StartSubItem and EndSubItem so the length written before
					// the item matches the bytes the item writes.
					item.Write(writer);
					ProtoWriter.EndSubItem(sub, writer);
				}
			}
    }

  }
	/// <summary>
	/// Request with the same layout as the use-formula request: a list of MaterialItem entries in
	/// field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgComposeFoodResquest")]
	public class MsgComposeFoodResquest : ProtoBuf.Net.Msg
	{
    public XLua.LuaTable extend = null;
    public MsgComposeFoodResquest()
    {
      MsgId = 1329400391;
    }

		[global::ProtoBuf.ProtoMember(1, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MaterialItem> info = new List<MaterialItem>();

		/// <summary>
		/// Decoded exactly like the use-formula request, clearing info at the start of each run of
		/// field 1 entries.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
      extend = null;
      int field = 0;
      while ((field = reader.ReadFieldHeader()) > 0)
      {
        switch (field)
        {
          case 1:
            var lastFieldNumber = reader.FieldNumber;
            info.Clear();
            do
            {
              var lastRead = ProtoReader.StartSubItem(reader);
              MaterialItem new_info;
              new_info = new MaterialItem();
              new_info.Read(reader);
              info.Add(new_info);
              ProtoReader.EndSubItem(lastRead, reader);
            }
            while (reader.TryReadFieldHeader(lastFieldNumber));
            break;
          default:
            var luaenv = LuaManager.Instance.LuaEnv;
            if (extend == null)
            {
              extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
            }
            LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, field);
            break;
        }

      }
    }

		/// <summary>
		/// Entries are written in list order, each as its own length-prefixed field 1, so the
		/// receiver sees them in the same order.
		/// </summary>
		public override void Write(ProtoWriter writer)
		{
			if (info != null) 
			{
				
				foreach(var item in info)
				{
					ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					var sub = ProtoWriter.StartSubItem(item, writer);
					item.Write(writer);
					ProtoWriter.EndSubItem(sub, writer);
				}
			}
		}
	}

}
