/*
 * Carries one purchase log record as a protobuf message with twelve tagged fields, serialized by
 * hand rather than through attribute reflection. Write skips each field still at its zero or empty
 * default, and Read assigns the tags it knows and passes any other tag to a Lua table in extend.
 * The constructor's MsgId is the key Read gives to the Lua helpers for that table. Tags must agree
 * across the attributes, the Read switch and the Write headers.
 */
using System;
using ProtoBuf;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"tbllog_buy")]
	public class tbllog_buy : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Unsigned, unlike the other numeric fields, so both directions use the UInt32 calls for
		/// tag 1.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint id = default(uint);
		
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string platform = "";

		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sales_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int sales_id = default(int);

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int role_id = default(int);

		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int item_id = default(int);

		/// <summary>
		/// Encoded as a plain varint: small non-negative values such as 3 fit in one byte, while
		/// negatives are sign-extended to ten bytes.
		/// </summary>
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int price_type = default(int);

		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"price_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int price_unit = default(int);

		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int item_number = default(int);

		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int action_id = default(int);

		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int happend_time = default(int);

		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int log_time = default(int);

		[ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string device = "";
		
		/// <summary>
		/// Holds only fields whose tags this class does not declare; it is created during Read and
		/// not consulted by Write.
		/// </summary>
		public LuaTable extend = null;
		
		/// <summary>
		/// Sets the MsgId that Read passes to LuaProtoUtility for the extension table.
		/// </summary>
		public tbllog_buy()
		{
			this.MsgId = 2235569923;
		}
		
		/// <summary>
		/// Only tags found on the wire overwrite fields; for example, if price_unit was 0 on the
		/// sending side it is absent, and this instance keeps its existing price_unit.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Starts each read with no extension table so leftovers from a previous message on
			// this instance are dropped.
			this.extend = null;
			int field = 0;
			// A returned header of 0 marks the end of the message and stops the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
						     id = reader.ReadUInt32();
						     break;
						case 2:
							     platform = reader.ReadString();
							     break;
						case 3:
							     sales_id = reader.ReadInt32();
							     break;
						case 4:
							     role_id = reader.ReadInt32();
							     break;
						case 5:
							     item_id = reader.ReadInt32();
							     break;
						case 6:
							     price_type = reader.ReadInt32();
							     break;
						case 7:
							     price_unit = reader.ReadInt32();
							     break;
						case 8:
							     item_number = reader.ReadInt32();
							     break;
						case 9:
							     action_id = reader.ReadInt32();
							     break;
						case 10:
							     happend_time = reader.ReadInt32();
							     break;
						case 11:
							     log_time = reader.ReadInt32();
							     break;
						case 12:
							     device = reader.ReadString();
							     break;
						// Tags above 12, or any tag this switch lacks, are decoded into Lua
						// through LuaManager's environment, which must exist by then.
						default:
							     LuaEnv luaenv = LuaManager.Instance.LuaEnv;
							     // Allocates the table on the first unknown tag only; later
							     // unknown tags in the same read share it.
							     if (this.extend == null)
							     {
							     	this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
							     }
							     LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, field);
							     break;
				}
			}
		}
		
		/// <summary>
		/// Writes tags 1 to 12 in order, omitting zeros and empty strings so the encoded size grows
		/// only with the fields actually set.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.id != (uint)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}

			// Strings use the length-delimited String wire type; an empty string matches the
			// default and is left off the wire.
			if (this.platform != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}

			if (this.sales_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.sales_id, writer);
			}

			if (this.role_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.role_id, writer);
			}

			if (this.item_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}

			if (this.price_type != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.price_type, writer);
			}

			if (this.price_unit != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.price_unit, writer);
			}

			if (this.item_number != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_number, writer);
			}

			if (this.action_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.action_id, writer);
			}

			if (this.happend_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}

			if (this.log_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}

			// device is the final tag, 12; it follows the same empty-means-omitted rule as
			// platform.
			if (this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
	}
}
