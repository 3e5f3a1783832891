/*
 * Defines three protobuf data messages and a register class that gives each one its MsgFactory id.
 * The messages are one with a single int, one with three int scalars plus a repeated int list, and
 * one with four int scalars. Each Write emits only non-zero scalars and writes list entries
 * unpacked. Each Read loops over tags, accepts packed or unpacked lists, and sends unknown field
 * numbers into a Lua table built on first need.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using ProtoBuf.Meta;
using XLua;
using game_common.net_msg;
namespace game_common.net_msg
{
	/// <summary>
	/// Holds one int field, growth, as field 1.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ChristmasData")]
	[System.Serializable]
	public class ChristmasData : global::ProtoBuf.Net.Msg
	{
		public ChristmasData()
		{
		MsgId = 2962644440;
		}

		public global::XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"growth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int growth;
		/// <summary>
		/// Loops until ReadFieldHeader returns zero or less. Growth is overwritten each time field
		/// 1 appears, so the last occurrence wins.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						growth = reader.ReadInt32();
						break;
					}
				// Field numbers other than 1 go to the Lua table, which is created once per Read
				// with this message's id.
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			// Zero growth is not sent. A negative growth is written as a ten-byte varint because
			// the format is TwosComplement rather than ZigZag.
			if (growth != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(growth, writer);
			}
		}
	}
	/// <summary>
	/// Holds three int scalars as fields 1 to 3 and a repeated int list as field 4.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ChristmasInfo")]
	[System.Serializable]
	public class ChristmasInfo : global::ProtoBuf.Net.Msg
	{
		public ChristmasInfo()
		{
		MsgId = 3605831660;
		}

		public global::XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"growth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int growth;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"remain_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int remain_times;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int time;
		/// <summary>
		/// Awards starts empty and Read only appends to it, so a reused instance accumulates
		/// entries across reads.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, Name=@"awards", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> awards = new global::System.Collections.Generic.List<int>();
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						growth = reader.ReadInt32();
						break;
					}
				case 2:
					{
						remain_times = reader.ReadInt32();
						break;
					}
				case 3:
					{
						time = reader.ReadInt32();
						break;
					}
				case 4:
					{
						// A non-String wire type means unpacked: values are read one per header
						// while the next header keeps number 4. String means packed: all values
						// sit in one length-prefixed block, read until HasSubValue finds no more
						// varints.
						if (reader.WireType != global::ProtoBuf.WireType.String)
							{
								var thisFieldnum1 = reader.FieldNumber;
								do {
									awards.Add(reader.ReadInt32());
								}
								while (reader.TryReadFieldHeader(thisFieldnum1));
							}
							else {
								SubItemToken subToken1 = ProtoReader.StartSubItem(reader);
								while(ProtoReader.HasSubValue(WireType.Variant, reader))
									awards.Add(reader.ReadInt32());
								ProtoReader.EndSubItem(subToken1, reader);
							}
						break;
					}
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Fields go out in number order 1 to 4, with zero scalars omitted and awards written
		/// unpacked. For example, awards [1, 2] writes two field-4 headers, each followed by a
		/// one-byte varint.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (growth != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(growth, writer);
			}
			if (remain_times != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(remain_times, writer);
			}
			if (time != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(time, writer);
			}
			if (awards != null) {
				foreach(int item in awards) {
					ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32(item, writer);
				}
			}
		}
	}
	/// <summary>
	/// Holds four int scalars as fields 1 to 4, all optional with default zero.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ActivityInfo")]
	[System.Serializable]
	public class ActivityInfo : global::ProtoBuf.Net.Msg
	{
		public ActivityInfo()
		{
		MsgId = 3731036931;
		}

		public global::XLua.LuaTable extend;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int id;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"open_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int open_state;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"open_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int open_time;
		[global::System.ComponentModel.DefaultValueAttribute(0)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"close_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int close_time;
		/// <summary>
		/// Reads tags in whatever order they arrive. Only extend is reset, so fields absent from
		/// the input keep their prior values.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldid = reader.ReadFieldHeader();
				if (fieldid <= 0) break;
				switch (fieldid)
				{
				case 1:
					{
						id = reader.ReadInt32();
						break;
					}
				case 2:
					{
						open_state = reader.ReadInt32();
						break;
					}
				case 3:
					{
						open_time = reader.ReadInt32();
						break;
					}
				case 4:
					{
						close_time = reader.ReadInt32();
						break;
					}
				default:
					{
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null) {
						extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldid);
						break;
					}
				}
			}

		}
		
		/// <summary>
		/// Each of the four fields is skipped at zero, so an instance whose values are all zero
		/// writes no bytes.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			if (id != default(int))
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(id, writer);
			}
			if (open_state != default(int))
			{
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(open_state, writer);
			}
			if (open_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(open_time, writer);
			}
			if (close_time != default(int))
			{
				ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(close_time, writer);
			}
		}
	}
}

namespace game_common.net_msg
{
	/// <summary>
	/// Maps the three types above to the same ids their constructors set.
	/// </summary>
	public class LimitActivity_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.ChristmasData>(2962644440u);
			MsgFactory.RegCreator<game_common.net_msg.ChristmasInfo>(3605831660u);
			MsgFactory.RegCreator<game_common.net_msg.ActivityInfo>(3731036931u);
		}
	}
}
