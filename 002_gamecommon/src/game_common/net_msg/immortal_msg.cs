/*
 * Defines the protobuf-net message classes for immortal requests and responses and for gifting
 * immortal items, plus static Copy/Merge helpers for each message and for two record types. Each
 * message codes its own Read and Write. Write emits only nonzero scalars and writes each list
 * element as a length-delimited sub-message. Read loops over field headers, fills the known
 * fields, and passes any unknown tag to LuaProtoUtility, which stores it in a Lua table in extend
 * using the shared LuaManager environment. Copy helpers overwrite each protobuf field, while Merge
 * helpers overwrite a scalar only when the source is nonzero and replace lists outright.
 */
namespace game_common.net_msg
{
	using System.Collections.Generic;
	using XLua;
	using ProtoBuf;
	using System;
	using System.ComponentModel;

	[Serializable, ProtoContract(Name=@"ImmortalItems")]
	public class ImmortalItems : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// The MsgId set here is the identifier this message carries. It is also the key passed to
		/// LuaProtoUtility when unknown fields are stored, and each message class in this file sets
		/// its own constant.
		/// </summary>
		public ImmortalItems()
		{
			this.MsgId = 976570695;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// extend is cleared first so that a reused instance does not keep unknown fields from
			// an earlier decode. It is rebuilt only if an unknown tag turns up in this one.
			this.extend = null;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Fields absent from the stream are not reset, so index and num keep
			// whatever the instance already held; a fresh instance holds 0.
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.index = reader.ReadInt32();
						break;
					case 2:
						this.num = reader.ReadInt32();
						break;
					// Any tag other than 1 or 2 is passed, with the reader, to
					// LuaProtoUtility.ReadFieldItem together with extend. The table is created on
					// the first unknown tag, so extend stays null when every tag is known.
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		/// <summary>
		/// Fields equal to 0 are skipped, so a zero index or num is never written and a reader sees
		/// the field as absent. Both fields are varints, so a negative int32 takes ten bytes on the
		/// wire.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.index != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.index, writer);
			}

			if(this.num != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.num, writer);
			}

		}

		/// <summary>
		/// Holds the unknown fields from the last Read as a Lua table, and is null when there were
		/// none. Neither Write nor the Copy/Merge helpers touch it, so those fields are not sent
		/// back out.
		/// </summary>
		public XLua.LuaTable extend;
		// [index]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[DefaultValue(default(int))]
		public int index = default(int);
		// [num]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestImmortalUpStart")]
	public class MsgRequestImmortalUpStart : ProtoBuf.Net.Msg
	{
		public MsgRequestImmortalUpStart()
		{
			this.MsgId = 3507029618;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.item_id = reader.ReadInt32();
						break;
					case 2:
						this.num = reader.ReadInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		/// <summary>
		/// Uses the same zero-skipping rule, so item_id 0 with num 0 produces an empty message
		/// body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.item_id != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_id, writer);
			}

			if(this.num != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.num, writer);
			}

		}

		public XLua.LuaTable extend;
		// [item_id]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int item_id = default(int);
		// [num]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int num = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestImmortalBreak")]
	public class MsgRequestImmortalBreak : ProtoBuf.Net.Msg
	{
		public MsgRequestImmortalBreak()
		{
			this.MsgId = 908365717;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.handle_type = reader.ReadInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A handle_type of 0 is never written, so a receiver decoding into a fresh instance
			// still reads 0.
			if(this.handle_type != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.handle_type, writer);
			}

		}

		public XLua.LuaTable extend;
		// [handle_type]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"handle_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int handle_type = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestChangeImmortal")]
	public class MsgRequestChangeImmortal : ProtoBuf.Net.Msg
	{
		public MsgRequestChangeImmortal()
		{
			this.MsgId = 2824279645;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.immortal_id = reader.ReadInt32();
						break;
					case 2:
						// from is decoded like immortal_id. If it is missing from the stream, the
						// value the instance already held stays in place.
						this.from = reader.ReadInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.immortal_id != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.immortal_id, writer);
			}

			if(this.from != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.from, writer);
			}

		}

		public XLua.LuaTable extend;
		// [immortal_id]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immortal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int immortal_id = default(int);
		// [from]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"from", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int from = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestImmortalShow")]
	public class MsgRequestImmortalShow : ProtoBuf.Net.Msg
	{
		public MsgRequestImmortalShow()
		{
			this.MsgId = 3749730400;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.is_show = reader.ReadInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.is_show != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.is_show, writer);
			}

		}

		public XLua.LuaTable extend;
		// [is_show]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"is_show", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int is_show = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestImmortalTrans")]
	public class MsgRequestImmortalTrans : ProtoBuf.Net.Msg
	{
		public MsgRequestImmortalTrans()
		{
			this.MsgId = 1249493490;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.immortal_id = reader.ReadInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.immortal_id != (default(int)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.immortal_id, writer);
			}

		}

		public XLua.LuaTable extend;
		// [immortal_id]
		[DefaultValue(default(int))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"immortal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int immortal_id = default(int);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestImmortalInfo")]
	public class MsgRequestImmortalInfo : ProtoBuf.Net.Msg
	{
		public MsgRequestImmortalInfo()
		{
			this.MsgId = 638038070;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						// other_id is unsigned: ReadUInt32 reads the varint as a uint, and Write
						// mirrors it with WriteUInt32 and compares it against the unsigned
						// default.
						this.other_id = reader.ReadUInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.other_id != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.other_id, writer);
			}

		}

		public XLua.LuaTable extend;
		// [other_id]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"other_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint other_id = default(uint);
	}


	[Serializable, ProtoContract(Name=@"MsgResponseImmortalInfo")]
	public class MsgResponseImmortalInfo : ProtoBuf.Net.Msg
	{
		public MsgResponseImmortalInfo()
		{
			this.MsgId = 3614468205;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						// star and break_lv are both unsigned, and each is read only when its own
						// tag appears. A stream carrying only tag 2 leaves star unchanged.
						this.star = reader.ReadUInt32();
						break;
					case 2:
						this.break_lv = reader.ReadUInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		/// <summary>
		/// Writes star as field 1 and then break_lv as field 2, skipping either one when it is 0.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.star != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.star, writer);
			}

			if(this.break_lv != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.break_lv, writer);
			}

		}

		public XLua.LuaTable extend;
		// [star]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint star = default(uint);
		// [break_lv]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"break_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint break_lv = default(uint);
	}


	[Serializable, ProtoContract(Name=@"MsgRequestGiftImmortalItems")]
	public class MsgRequestGiftImmortalItems : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Repeated field 1. It starts as an empty list, so a fresh instance can be read, written
		/// or copied without a null check. Write still checks for null because the public field can
		/// be reassigned.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<game_common.net_msg.ImmortalItems> items = new List<game_common.net_msg.ImmortalItems>();

		public MsgRequestGiftImmortalItems()
		{
			this.MsgId = 624350931;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						{
							// The outer loop has already consumed the first field-1 header. The
							// list is cleared, then elements are read while TryReadFieldHeader
							// finds field 1 next, and that call consumes the header only on a
							// match. Three consecutive field-1 entries yield three items. If field
							// 1 appears again after another field, the list is cleared again and
							// only the later run is kept.
							int fieldNum = reader.FieldNumber;
							this.items.Clear();
							do
							{
								// StartSubItem limits the reader to this element's length prefix,
								// so the nested Read loop stops at the element's end. EndSubItem
								// must follow to restore the outer position.
								SubItemToken token = ProtoReader.StartSubItem(reader);
								game_common.net_msg.ImmortalItems e = new game_common.net_msg.ImmortalItems();
								// Unknown tags inside an element go into that element's own extend
								// table, not into the outer message's table.
								e.Read(reader);
								this.items.Add(e);
								ProtoReader.EndSubItem(token, reader);
							}
							while (reader.TryReadFieldHeader(fieldNum));
							break;
						}
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.items != null)
				{
				foreach(var t1 in this.items)
				{
					// Each element gets its own header with WireType.String, which means
					// length-delimited. StartSubItem and EndSubItem bracket the element's Write so
					// that its length can be recorded. An empty list writes nothing, which a
					// reader cannot tell apart from an absent field.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(t1, writer);
					t1.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}

		}

		public XLua.LuaTable extend;
	}


	[Serializable, ProtoContract(Name=@"MsgResponseGiftImmortalItems")]
	public class MsgResponseGiftImmortalItems : ProtoBuf.Net.Msg
	{
		public MsgResponseGiftImmortalItems()
		{
			this.MsgId = 3574339414;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			for (int tag; (tag = reader.ReadFieldHeader()) > 0; )
				switch (tag)
				{
					case 1:
						this.result = reader.ReadUInt32();
						break;
					default:
						LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, this.MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, this.MsgId, tag);
						break;
				}
		}

		/// <summary>
		/// A result of 0 is skipped like any zero scalar, so on the wire a zero result is an empty
		/// message.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.result != (default(uint)))
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.result, writer);
			}

		}

		public XLua.LuaTable extend;
		// [result]
		[DefaultValue(default(uint))]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint result = default(uint);
	}


	public class ImmortalItemsHelper
	{
		/// <summary>
		/// Overwrites both fields, including with 0, so dest ends up equal to src in index and num.
		/// </summary>
		public static void Copy(ImmortalItems dest, ImmortalItems src)
		{
			dest.index = src.index;
			dest.num = src.num;
		}
		/// <summary>
		/// Each src field is applied only when it is nonzero, so 0 means "leave dest unchanged".
		/// Example: dest {index 3, num 5} merged with src {index 0, num 2} gives {index 3, num 2}.
		/// A src value of 0 can never clear a field in dest.
		/// </summary>
		public static void Merge(ImmortalItems dest, ImmortalItems src)
		{
			if (src.index != 0)
			{
				dest.index = src.index;
			}
			if (src.num != 0)
			{
				dest.num = src.num;
			}
		}
	}

	public class MsgRequestImmortalUpStartHelper
	{
		public static void Copy(MsgRequestImmortalUpStart dest, MsgRequestImmortalUpStart src)
		{
			dest.item_id = src.item_id;
			dest.num = src.num;
		}
		public static void Merge(MsgRequestImmortalUpStart dest, MsgRequestImmortalUpStart src)
		{
			if (src.item_id != 0)
			{
				dest.item_id = src.item_id;
			}
			if (src.num != 0)
			{
				dest.num = src.num;
			}
		}
	}

	public class MsgRequestImmortalBreakHelper
	{
		public static void Copy(MsgRequestImmortalBreak dest, MsgRequestImmortalBreak src)
		{
			dest.handle_type = src.handle_type;
		}
		public static void Merge(MsgRequestImmortalBreak dest, MsgRequestImmortalBreak src)
		{
			if (src.handle_type != 0)
			{
				dest.handle_type = src.handle_type;
			}
		}
	}

	public class MsgRequestChangeImmortalHelper
	{
		public static void Copy(MsgRequestChangeImmortal dest, MsgRequestChangeImmortal src)
		{
			dest.immortal_id = src.immortal_id;
			dest.from = src.from;
		}
		public static void Merge(MsgRequestChangeImmortal dest, MsgRequestChangeImmortal src)
		{
			if (src.immortal_id != 0)
			{
				dest.immortal_id = src.immortal_id;
			}
			if (src.from != 0)
			{
				dest.from = src.from;
			}
		}
	}

	public class MsgRequestImmortalShowHelper
	{
		public static void Copy(MsgRequestImmortalShow dest, MsgRequestImmortalShow src)
		{
			dest.is_show = src.is_show;
		}
		public static void Merge(MsgRequestImmortalShow dest, MsgRequestImmortalShow src)
		{
			if (src.is_show != 0)
			{
				dest.is_show = src.is_show;
			}
		}
	}

	public class MsgRequestImmortalTransHelper
	{
		public static void Copy(MsgRequestImmortalTrans dest, MsgRequestImmortalTrans src)
		{
			dest.immortal_id = src.immortal_id;
		}
		public static void Merge(MsgRequestImmortalTrans dest, MsgRequestImmortalTrans src)
		{
			if (src.immortal_id != 0)
			{
				dest.immortal_id = src.immortal_id;
			}
		}
	}

	public class MsgRequestImmortalInfoHelper
	{
		public static void Copy(MsgRequestImmortalInfo dest, MsgRequestImmortalInfo src)
		{
			dest.other_id = src.other_id;
		}
		public static void Merge(MsgRequestImmortalInfo dest, MsgRequestImmortalInfo src)
		{
			// 0U is the unsigned zero. As in the other merges, an other_id of 0 leaves dest
			// unchanged.
			if (src.other_id != 0U)
			{
				dest.other_id = src.other_id;
			}
		}
	}

	public class MsgResponseImmortalInfoHelper
	{
		public static void Copy(MsgResponseImmortalInfo dest, MsgResponseImmortalInfo src)
		{
			dest.star = src.star;
			dest.break_lv = src.break_lv;
		}
		public static void Merge(MsgResponseImmortalInfo dest, MsgResponseImmortalInfo src)
		{
			if (src.star != 0U)
			{
				dest.star = src.star;
			}
			if (src.break_lv != 0U)
			{
				dest.break_lv = src.break_lv;
			}
		}
	}

	public class MsgRequestGiftImmortalItemsHelper
	{
		/// <summary>
		/// dest.items is cleared first, then each src element is copied into a new ImmortalItems
		/// through ImmortalItemsHelper.Copy. Because dest never shares element objects with src,
		/// later edits to one list do not show in the other.
		/// </summary>
		public static void Copy(MsgRequestGiftImmortalItems dest, MsgRequestGiftImmortalItems src)
		{
			dest.items.Clear();
			foreach (var i in src.items)
			{
				global::game_common.net_msg.ImmortalItems t3 = new global::game_common.net_msg.ImmortalItems();
				global::game_common.net_msg.ImmortalItemsHelper.Copy(t3, i);
				dest.items.Add(t3);
			}
		}
		/// <summary>
		/// Unlike the scalar merges, this replaces the list outright: dest.items is cleared and
		/// refilled with copies from src. Example: dest holds 3 items and src holds 1, so after
		/// Merge dest holds a single copy of src's item. An empty src list leaves dest empty.
		/// </summary>
		public static void Merge(MsgRequestGiftImmortalItems dest, MsgRequestGiftImmortalItems src)
		{
			dest.items.Clear();
			foreach (var i in src.items)
			{
				global::game_common.net_msg.ImmortalItems t3 = new global::game_common.net_msg.ImmortalItems();
				global::game_common.net_msg.ImmortalItemsHelper.Copy(t3, i);
				dest.items.Add(t3);
			}
		}
	}

	public class MsgResponseGiftImmortalItemsHelper
	{
		public static void Copy(MsgResponseGiftImmortalItems dest, MsgResponseGiftImmortalItems src)
		{
			dest.result = src.result;
		}
		public static void Merge(MsgResponseGiftImmortalItems dest, MsgResponseGiftImmortalItems src)
		{
			if (src.result != 0U)
			{
				dest.result = src.result;
			}
		}
	}

	public class ImmortalTransHelper
	{
		/// <summary>
		/// Overwrites immortal_id and lv unconditionally. The Merge below applies each one only
		/// when it is nonzero.
		/// </summary>
		public static void Copy(global::game_common.net_msg.ImmortalTrans dest, global::game_common.net_msg.ImmortalTrans src)
		{
			dest.immortal_id = src.immortal_id;
			dest.lv = src.lv;
		}
		public static void Merge(global::game_common.net_msg.ImmortalTrans dest, global::game_common.net_msg.ImmortalTrans src)
		{
			if (src.immortal_id != 0)
			{
				dest.immortal_id = src.immortal_id;
			}
			if (src.lv != 0)
			{
				dest.lv = src.lv;
			}
		}
	}

	public class ImmortalRecordHelper
	{
		/// <summary>
		/// The scalars are copied first, so they are set even when the early return on a null
		/// src.trans is taken.
		/// </summary>
		public static void Copy(ImmortalRecord dest, ImmortalRecord src)
		{
			dest.star = src.star;
			dest.exp = src.exp;
			dest.break_lv = src.break_lv;
			dest.is_show = src.is_show;
			dest.immortal_id = src.immortal_id;
			dest.score = src.score;
			// A null src.trans makes dest.trans null too. Otherwise an existing dest map is reused
			// and filled by SyncMapHelper.Copy, and a new SyncMap is created only when dest has
			// none.
			if (src.trans == null)
			{
				dest.trans = null;
				return;
			}
			if (dest.trans == null)
			{
				dest.trans = new SyncMap();
			}
			SyncMapHelper.Copy(dest.trans, src.trans);
		}
		/// <summary>
		/// The scalars follow the nonzero rule. Unlike Copy, a null src.trans leaves dest.trans
		/// untouched rather than clearing it, and a non-null one is merged into dest's map, which
		/// is created first if missing.
		/// </summary>
		public static void Merge(global::game_common.net_msg.ImmortalRecord dest, global::game_common.net_msg.ImmortalRecord src)
		{
			if (src.star != 0)
			{
				dest.star = src.star;
			}
			if (src.exp != 0)
			{
				dest.exp = src.exp;
			}
			if (src.break_lv != 0)
			{
				dest.break_lv = src.break_lv;
			}
			if (src.is_show != 0)
			{
				dest.is_show = src.is_show;
			}
			if (src.immortal_id != 0)
			{
				dest.immortal_id = src.immortal_id;
			}
			if (src.score != 0)
			{
				dest.score = src.score;
			}
			if (src.trans != null)
			{
				if (dest.trans == null)
				{
					dest.trans = new SyncMap();
				}
				SyncMapHelper.Merge(dest.trans, src.trans);
			}
		}
	}
}
