/*
 * Carries one auction log record as a protobuf message with thirteen tagged fields. Write emits
 * each field that differs from its zero or empty default, and Read walks the incoming field
 * headers, assigning known tags to fields and routing any other tag into the Lua table in extend.
 * Tag numbers appear three times: in the ProtoMember attributes, in the Read switch and in the
 * Write headers. A changed or added field must be updated in all three places, or the two
 * directions stop matching.
 */
using System;
using ProtoBuf;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"tbllog_auction")]
	public class tbllog_auction : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Tag 1 is the only unsigned field here, so it pairs ReadUInt32 with WriteUInt32 while
		/// every other number goes through the Int32 calls.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint id = default(uint);
		
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string platform = "";

		/// <summary>
		/// TwosComplement means a plain varint with no zigzag step, so a value of 1 takes one byte
		/// but a negative value such as -1 takes ten.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mail_sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_sender_id = default(int);

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"auction_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int auction_id = default(int);

		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int role_id = default(int);

		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"opt_type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int opt_type_id = default(int);

		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int item_id = default(int);

		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int item_number = default(int);

		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"bid_price_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int bid_price_list = default(int);

		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"a_price_list", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int a_price_list = default(int);

		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int happend_time = default(int);

		[ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int log_time = default(int);

		[ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string device = "";
		
		/// <summary>
		/// Filled only by Read's default branch and created on the first unrecognized tag of a
		/// read; it stays null when every tag on the wire is one of 1 to 13.
		/// </summary>
		public LuaTable extend = null;
		
		/// <summary>
		/// Fixes MsgId for every instance; Read hands this value to LuaProtoUtility both when
		/// creating the extension table and when filling it.
		/// </summary>
		public tbllog_auction()
		{
			this.MsgId = 3082785856;
		}
		
		/// <summary>
		/// Merges wire data into this object rather than resetting it: only tags present are
		/// assigned, so a field the sender skipped for being zero keeps whatever this instance
		/// already held, which is the default on a fresh object.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears extras left by an earlier Read on the same instance so they cannot mix with
			// this message's.
			this.extend = null;
			int field = 0;
			// ReadFieldHeader returns 0 at the end of the message, which ends the loop; each case
			// must consume its field's value or the next header read would start inside it.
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
							     mail_sender_id = reader.ReadInt32();
							     break;
						case 4:
							     auction_id = reader.ReadInt32();
							     break;
						case 5:
							     role_id = reader.ReadInt32();
							     break;
						case 6:
							     opt_type_id = reader.ReadInt32();
							     break;
						case 7:
							     item_id = reader.ReadInt32();
							     break;
						case 8:
							     item_number = reader.ReadInt32();
							     break;
						case 9:
							     bid_price_list = reader.ReadInt32();
							     break;
						case 10:
							     a_price_list = reader.ReadInt32();
							     break;
						case 11:
							     happend_time = reader.ReadInt32();
							     break;
						case 12:
							     log_time = reader.ReadInt32();
							     break;
						case 13:
							     device = reader.ReadString();
							     break;
						// Any tag outside 1 to 13, for example 14, lands here, so the LuaManager
						// singleton must already hold a Lua environment whenever such a tag can
						// arrive.
						default:
							     LuaEnv luaenv = LuaManager.Instance.LuaEnv;
							     // Lazy creation means one table per Read at most, and none for
							     // messages that carry only known tags.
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
		/// Emits fields in ascending tag order and skips each one equal to its default, so an
		/// all-zero, all-empty record writes no bytes at all.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.id != (uint)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}

			// The empty-string test mirrors DefaultValue(""), so a reader starting from the same
			// default rebuilds the same value when the field is absent.
			if (this.platform != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}

			if (this.mail_sender_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_sender_id, writer);
			}

			if (this.auction_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.auction_id, writer);
			}

			if (this.role_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.role_id, writer);
			}

			if (this.opt_type_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.opt_type_id, writer);
			}

			if (this.item_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}

			if (this.item_number != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_number, writer);
			}

			if (this.bid_price_list != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.bid_price_list, writer);
			}

			if (this.a_price_list != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.a_price_list, writer);
			}

			if (this.happend_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}

			if (this.log_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}

			if (this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
	}
}
