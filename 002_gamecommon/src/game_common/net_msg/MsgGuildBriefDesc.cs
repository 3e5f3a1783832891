/*
 * Carries one guild's summary as a protobuf message with hand-written encoding and decoding: its
 * name, master details, level, member counts, join settings and combat value. Read walks the field
 * headers and fills the fourteen known fields by number. It hands any other field number to the
 * Lua side, which collects it in extend. Write emits the known fields in number order and skips
 * each one that holds its default. The field numbers in the ProtoMember attributes, the Read
 * switch and the Write headers must stay in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// One guild as shown in the guild list.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgGuildBriefDesc")]
	public class MsgGuildBriefDesc : Msg
	{
		/// <summary>
		/// Holds fields whose numbers this class does not declare, as a Lua table created only when
		/// such a field arrives. It stays null when every field is known.
		/// </summary>
		public XLua.LuaTable extend;

		public MsgGuildBriefDesc()
		{
			// The same MsgId is passed to the Lua helpers when unknown fields are read.
			MsgId = 1793309359u;
		}

		/// <summary>
		/// Every field defaults to an empty string or 0, and these defaults are exactly the values
		/// Write leaves out.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = @"guild_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string guild_name = "";

		[ProtoMember(2, IsRequired = false, Name = @"master_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string master_name = "";

		[ProtoMember(3, IsRequired = false, Name = @"level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int level = default(int);

		[ProtoMember(4, IsRequired = false, Name = @"mem_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int mem_num = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_id = default(int);

		[ProtoMember(6, IsRequired = false, Name = @"bill_board", DataFormat = DataFormat.Default), DefaultValue("")]
		public string bill_board = "";

		[ProtoMember(7, IsRequired = false, Name = @"master_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int master_id = default(int);

		[ProtoMember(8, IsRequired = false, Name = @"master_career", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int master_career = default(int);

		[ProtoMember(9, IsRequired = false, Name = @"master_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int master_level = default(int);

		[ProtoMember(10, IsRequired = false, Name = @"master_model_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int master_model_id = default(int);

		[ProtoMember(11, IsRequired = false, Name = @"max_num", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int max_num = default(int);

		[ProtoMember(12, IsRequired = false, Name = @"auto_accept_join_level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int auto_accept_join_level = default(int);

		[ProtoMember(13, IsRequired = false, Name = @"auto_accept_join", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int auto_accept_join = default(int);

		[ProtoMember(14, IsRequired = false, Name = @"guild_combat", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_combat = default(int);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Read resets extend but not the known fields. A field missing from the input keeps
			// whatever value this instance held before, so a reused instance can mix old and new
			// data.
			this.extend = null;
			int field;
			// ReadFieldHeader returns 0 when the input is used up, which ends the loop. Fields may
			// arrive in any order, and a repeated field keeps its last value.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					// Strings are length-prefixed on the wire; the int fields below are read as
					// plain varints.
					guild_name = reader.ReadString();
					break;
				case 2:
					master_name = reader.ReadString();
					break;
				case 3:
					level = reader.ReadInt32();
					break;
				case 4:
					mem_num = reader.ReadInt32();
					break;
				case 5:
					guild_id = reader.ReadInt32();
					break;
				case 6:
					bill_board = reader.ReadString();
					break;
				case 7:
					master_id = reader.ReadInt32();
					break;
				case 8:
					master_career = reader.ReadInt32();
					break;
				case 9:
					master_level = reader.ReadInt32();
					break;
				case 10:
					master_model_id = reader.ReadInt32();
					break;
				case 11:
					max_num = reader.ReadInt32();
					break;
				case 12:
					auto_accept_join_level = reader.ReadInt32();
					break;
				case 13:
					auto_accept_join = reader.ReadInt32();
					break;
				case 14:
					guild_combat = reader.ReadInt32();
					break;
				// Any field number outside 1 to 14 goes to Lua through the environment of the
				// LuaManager singleton. The table is created for the first such field, and every
				// later one is added to the same table.
				default:
					{
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Only the 14 declared fields are written, in ascending field number.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Null and empty strings are both left out, so a reader sees either as an absent
			// field, and a fresh instance keeps its default of "".
			if (this.guild_name != null && this.guild_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(guild_name, writer);
			}
			if (this.master_name != null && this.master_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(master_name, writer);
			}
			// Ints use the Variant wire type with WriteInt32, so a value such as 5 takes one byte,
			// while a negative value such as -1 is written as a ten-byte varint. A value of 0 is
			// not written at all.
			if (this.level != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(level, writer);
			}
			if (this.mem_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(mem_num, writer);
			}
			if (this.guild_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(guild_id, writer);
			}
			if (this.bill_board != null && this.bill_board != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(bill_board, writer);
			}
			if (this.master_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(master_id, writer);
			}
			if (this.master_career != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(master_career, writer);
			}
			if (this.master_level != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(master_level, writer);
			}
			if (this.master_model_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(master_model_id, writer);
			}
			if (this.max_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(max_num, writer);
			}
			if (this.auto_accept_join_level != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join_level, writer);
			}
			if (this.auto_accept_join != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(auto_accept_join, writer);
			}
			if (this.guild_combat != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(guild_combat, writer);
			}
		}
	}
}
