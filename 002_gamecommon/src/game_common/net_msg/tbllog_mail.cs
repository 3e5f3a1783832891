/*
 * Carries one mail log record as a protobuf message with seventeen tagged fields: eight strings,
 * eight signed ints and one unsigned id. Write emits fields in tag order and skips any still at
 * its zero or empty default. Read consumes field headers until the reader reports the end,
 * assigning known tags and sending unknown ones to a Lua table kept in extend. The MsgId set in
 * the constructor is what ties that table to this message type in the LuaProtoUtility calls.
 * Changing a tag means editing the attribute, the Read case and the Write header together.
 */
using System;
using ProtoBuf;
using XLua;
using System.ComponentModel;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = @"tbllog_mail")]
	public class tbllog_mail : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// The one unsigned field; Read and Write use the UInt32 calls for it, while the other
		/// numeric tags use Int32.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue((uint)0)]
		public uint id = default(uint);
		
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string platform = "";

		/// <summary>
		/// Plain varint encoding under TwosComplement: 1 costs one byte on the wire, and a negative
		/// id costs ten because it is sign-extended.
		/// </summary>
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"mail_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_id = default(int);

		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"mail_sender_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_sender_id = default(int);

		/// <summary>
		/// Names, title and content are sent as length-delimited strings and are omitted entirely
		/// when empty.
		/// </summary>
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"mail_sender_name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_sender_name = "";

		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"mail_receiver_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_receiver_id = default(int);

		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"mail_receiver_name", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_receiver_name = "";

		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"mail_title", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_title = "";

		[ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"mail_content", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_content = "";

		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mail_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_type = default(int);

		/// <summary>
		/// Kept as a single string on the wire, not a repeated field; any structure inside it is
		/// not parsed in this class.
		/// </summary>
		[ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mail_money_list", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_money_list = "";

		[ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"mail_item_list", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string mail_item_list = "";

		/// <summary>
		/// mail_status and the get_status after it are plain ints; a status of 0 equals the default
		/// and so is never written.
		/// </summary>
		[ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"mail_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int mail_status = default(int);

		[ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"get_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int get_status = default(int);

		[ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int happend_time = default(int);

		[ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int log_time = default(int);

		[ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string device = "";
		
		/// <summary>
		/// Created only while Read meets a tag outside 1 to 17 and null otherwise; it is rebuilt
		/// from scratch on each Read.
		/// </summary>
		public LuaTable extend = null;
		
		/// <summary>
		/// Gives every instance this fixed MsgId, which Read passes to the Lua helpers when
		/// creating and filling extend.
		/// </summary>
		public tbllog_mail()
		{
			this.MsgId = 100981496;
		}
		
		/// <summary>
		/// Assigns only the tags present on the wire, so a field the sender skipped for being zero
		/// or empty keeps this instance's current value; reusing one object for several reads can
		/// carry a value over from the previous message.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Drops the previous extension table first, so unknown fields from an earlier message
			// never appear on this one.
			this.extend = null;
			int field = 0;
			// Loops until ReadFieldHeader returns 0 at the end of the message; each branch must
			// read its value so the next header lines up.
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
							     mail_id = reader.ReadInt32();
							     break;
						case 4:
							     mail_sender_id = reader.ReadInt32();
							     break;
						case 5:
							     mail_sender_name = reader.ReadString();
							     break;
						case 6:
							     mail_receiver_id = reader.ReadInt32();
							     break;
						case 7:
							     mail_receiver_name = reader.ReadString();
							     break;
						case 8:
							     mail_title = reader.ReadString();
							     break;
						case 9:
							     mail_content = reader.ReadString();
							     break;
						case 10:
							     mail_type = reader.ReadInt32();
							     break;
						case 11:
							     mail_money_list = reader.ReadString();
							     break;
						case 12:
							     mail_item_list = reader.ReadString();
							     break;
						case 13:
							     mail_status = reader.ReadInt32();
							     break;
						case 14:
							     get_status = reader.ReadInt32();
							     break;
						case 15:
							     happend_time = reader.ReadInt32();
							     break;
						case 16:
							     log_time = reader.ReadInt32();
							     break;
						case 17:
							     device = reader.ReadString();
							     break;
						// Reached for any tag this switch does not list, for example 18; decoding
						// then depends on LuaManager already holding a Lua environment.
						default:
							     LuaEnv luaenv = LuaManager.Instance.LuaEnv;
							     // Creates the table once per read, on the first such tag, and
							     // reuses it for any further unknown tags.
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
		/// Writes tags 1 to 17 in ascending order and omits each field equal to its default, so a
		/// fresh object with nothing set encodes to zero bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.id != (uint)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}

			if (this.platform != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}

			if (this.mail_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_id, writer);
			}

			if (this.mail_sender_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_sender_id, writer);
			}

			// Compared against the empty string to match DefaultValue(""), so an omitted name
			// reads back as empty on a fresh object.
			if (this.mail_sender_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_sender_name, writer);
			}

			if (this.mail_receiver_id != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_receiver_id, writer);
			}

			if (this.mail_receiver_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_receiver_name, writer);
			}

			if (this.mail_title != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_title, writer);
			}

			if (this.mail_content != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_content, writer);
			}

			if (this.mail_type != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_type, writer);
			}

			// Both list fields go out as one opaque string each, written only when non-empty.
			if (this.mail_money_list != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_money_list, writer);
			}

			if (this.mail_item_list != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mail_item_list, writer);
			}

			if (this.mail_status != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.mail_status, writer);
			}

			if (this.get_status != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.get_status, writer);
			}

			if (this.happend_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}

			if (this.log_time != (int)0)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}

			// Last tag, 17, written under the same rule as the other strings: an empty value is
			// left off.
			if (this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
	}
}
