/*
 * Defines the protobuf messages for task, prop-collection and hand-in traffic. Every class derives
 * from Msg and sets a fixed MsgId in its constructor. Except for the field-less daily-task
 * request, Read loops over field headers until the reader returns zero or less. It fills the
 * declared fields and passes every other field number to LuaProtoUtility, which stores it in a
 * per-instance Lua table called extend, built from the shared LuaManager environment. Write emits
 * only declared fields, skips ints equal to 0, and writes each list element as its own
 * length-delimited sub-message. SBigTypeInfo and SBigTypeItemInfo are also decoded and encoded as
 * nested elements inside the list-holding requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;
using UnityEngine;
using XLua;

namespace game_common.net_msg
{
	#region service net msg define
	/// <summary>
	/// Request with task_id as field 1 and finish_type as field 2, both plain int varints.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestFinishTask")]
	public  class MsgRequestFinishTask : Msg
	{
		/// <summary>
		/// Holds decoded values for field numbers this class does not declare. It stays null when
		/// every field read is declared, and Read sets it back to null before each decode.
		/// </summary>
		public XLua.LuaTable extend = null;

		/// <summary>
		/// TwosComplement writes the int as an ordinary varint, not zigzag: 5 takes one byte, while
		/// any negative value takes ten bytes. The DefaultValue of 0 matches Write, which omits the
		/// field when it equals 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int task_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"finish_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int finish_type;

		/// <summary>
		/// MsgId is set on every construction, so all instances of a class carry the same id; Read
		/// also passes it to LuaProtoUtility for undeclared fields.
		/// </summary>
		public MsgRequestFinishTask()
		{
				this.MsgId = 3959281836;
		}

		/// <summary>
		/// Only extend is reset here. A declared field missing from the input keeps its current
		/// value, which is 0 on a new instance.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				// ReadFieldHeader returns the next field number, or zero or less once the message
				// or current sub-item has no more data, which ends the loop.
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.task_id = reader.ReadInt32();
						break;
					case 2:
						this.finish_type = reader.ReadInt32();
						break;
					// Any other field number goes to Lua. The environment is fetched from the
					// LuaManager.Instance singleton, so decoding an undeclared field needs that
					// singleton and its LuaEnv to exist.
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						// The table is created lazily, once per Read, when the first undeclared
						// field appears, and is built with this class's MsgId.
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						// ReadFieldItem reads the field's value into extend. The value has to be
						// consumed here, or the next ReadFieldHeader would start in the middle of
						// it.
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Writes declared fields in field-number order. An int equal to 0 is skipped, so 0 and
		/// absent look the same to the reader. extend is not written.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.task_id != default(int))
			{
				// Field 1 with wire type Variant gives the header byte (1 << 3) | 0 = 0x08; a
				// task_id of 7 then adds 0x07, two bytes in all.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
			}
			if (this.finish_type != default(int))
			{
				// Field 2 as a Variant gets the header byte (2 << 3) | 0 = 0x10.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.finish_type, writer);
			}
		}

	}

	/// <summary>
	/// Reply carrying result in field 1 and task_id in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseFinishTask")]
	public  class MsgResponseFinishTask : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int task_id;

		public MsgResponseFinishTask()
		{
				this.MsgId = 1843690958;
		}

		/// <summary>
		/// A result of 0 and a missing result decode the same way: Write omits zeros, and Read
		/// leaves the field at its constructed 0.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						this.task_id = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			// result is sent only when nonzero, so a reply with result 0 and task_id 0 has an
			// empty body.
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
			}
		}

	}

	/// <summary>
	/// Single-field request with task_id in field 1; a task_id of 0 makes Write produce no bytes.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGiveUpTask")]
	public  class MsgRequestGiveUpTask : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int task_id;

		public MsgRequestGiveUpTask()
		{
				this.MsgId = 3986999568;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.task_id = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
			}
		}

	}

	/// <summary>
	/// Reply with result in field 1 and task_id in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGiveUpTask")]
	public  class MsgResponseGiveUpTask : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int task_id;

		public MsgResponseGiveUpTask()
		{
				this.MsgId = 1807576178;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						this.task_id = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			// A negative result such as -1 is written as a ten-byte varint because the format is
			// TwosComplement.
			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
			}
		}

	}

	/// <summary>
	/// Declares no fields; Write emits nothing, so the encoded body is zero bytes long.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestGetDailyTask")]
	public  class MsgRequestGetDailyTask : Msg
	{
		public XLua.LuaTable extend = null;

		public MsgRequestGetDailyTask()
		{
				this.MsgId = 3619561129;
		}

		/// <summary>
		/// Read has no body: it reads no headers and does not touch extend, which stays null on a
		/// new instance.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{


		}

	}

	/// <summary>
	/// Reply with result in field 1 and task_id in field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseGetDailyTask")]
	public  class MsgResponseGetDailyTask : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"task_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int task_id;

		public MsgResponseGetDailyTask()
		{
				this.MsgId = 650757874;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				// The two fields may arrive in either order, since the switch handles each header
				// on its own. If a field repeats, the last value read wins.
				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						this.task_id = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.task_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.task_id, writer);
			}
		}

	}

	/// <summary>
	/// Request with virtual_prop_id as field 1 and prop_num as field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestCollectProp")]
	public  class MsgRequestCollectProp : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"virtual_prop_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int virtual_prop_id;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"prop_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int prop_num;

		public MsgRequestCollectProp()
		{
				this.MsgId = 3319935113;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.virtual_prop_id = reader.ReadInt32();
						break;
					case 2:
						this.prop_num = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			// With virtual_prop_id 3 and prop_num 0, only the bytes 0x08 0x03 are written.
			// prop_num is omitted and reads back as 0 on a fresh instance.
			if (this.virtual_prop_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.virtual_prop_id, writer);
			}
			if (this.prop_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.prop_num, writer);
			}
		}

	}

	/// <summary>
	/// Reply whose only declared field is result, in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseCollectProp")]
	public  class MsgResponseCollectProp : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		public MsgResponseCollectProp()
		{
				this.MsgId = 1725442392;
		}

		/// <summary>
		/// Every field number other than 1, including 2, goes through default into extend.
		/// </summary>
		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	/// <summary>
	/// Serves as an element of MsgRequestHandInItemByBigType.big_type_list as well as a Msg of its
	/// own. It declares fields 1 and 3 and leaves number 2 undeclared.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SBigTypeInfo")]
	public  class SBigTypeInfo : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"big_type_itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int big_type_itemId;

		/// <summary>
		/// Field number 3, not 2: hand_in_num gets the header byte (3 &lt;&lt; 3) | 0 = 0x18.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hand_in_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int hand_in_num;

		public SBigTypeInfo()
		{
				this.MsgId = 2177640653;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.big_type_itemId = reader.ReadInt32();
						break;
					case 3:
						this.hand_in_num = reader.ReadInt32();
						break;
					// Field 2 is not a declared member, so it falls through to default and into
					// the Lua table under this element's MsgId.
					case 2:
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Writes fields 1 and 3 only; anything that arrived as field 2 sits in extend and is not
		/// emitted.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.big_type_itemId != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.big_type_itemId, writer);
			}
			if (this.hand_in_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.hand_in_num, writer);
			}
		}

	}

	/// <summary>
	/// Request holding a repeated list of SBigTypeInfo in field 1, each entry sent as its own
	/// length-delimited sub-message.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestHandInItemByBigType")]
	public  class MsgRequestHandInItemByBigType : Msg
	{
		public XLua.LuaTable extend = null;

		/// <summary>
		/// The list starts empty rather than null, so Write's null check matters only if a caller
		/// assigns null. An empty list writes no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"big_type_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.SBigTypeInfo> big_type_list = new global::System.Collections.Generic.List<game_common.net_msg.SBigTypeInfo>();

		public MsgRequestHandInItemByBigType()
		{
				this.MsgId = 606396476;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						// reader.FieldNumber is the tag just read. It is saved so the loop below
						// keeps reading while the following header repeats the same number.
						int read_tag = reader.FieldNumber;
						// Clear runs once before the entries are read, so items left from an
						// earlier decode into the same instance do not carry over.
						this.big_type_list.Clear();
						do
						{
							// StartSubItem reads the element's length prefix and limits the reader
							// to it. The element's own Read loop stops at that boundary because
							// ReadFieldHeader returns zero there.
							var subi = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// A new SBigTypeInfo is made for each entry, so each element has its
							// own extend table for its undeclared fields.
							var item = new SBigTypeInfo();
							item.Read(reader);
							this.big_type_list.Add(item);
							// EndSubItem must come before the next TryReadFieldHeader. That call
							// consumes the next header only when it matches read_tag, so three
							// entries in a row run the loop three times and leave any other tag
							// for the outer ReadFieldHeader.
							global::ProtoBuf.ProtoReader.EndSubItem(subi, reader);
						} while (reader.TryReadFieldHeader(read_tag));
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Elements are never packed; each gets its own header. Two entries produce 0x0A, length,
		/// body, 0x0A, length, body.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.big_type_list != null)
			{
				var to_write_list = this.big_type_list;
				foreach(var element in to_write_list)
				{
				    // WireType.String is protobuf's length-delimited type, giving the header (1 <<
				    // 3) | 2 = 0x0A for field 1.
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
					// StartSubItem and EndSubItem bracket element.Write so the body is prefixed
					// with its byte length; the three calls must stay in this order.
					var subi = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
					element.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subi, writer);
				}
			}
		}

	}

	/// <summary>
	/// Reply whose only declared field is result, in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseHandInItemByBigType")]
	public  class MsgResponseHandInItemByBigType : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		public MsgResponseHandInItemByBigType()
		{
				this.MsgId = 2394132014;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// The body is 0x08 followed by the varint of result, or empty when result is 0.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	/// <summary>
	/// Element type for MsgRequestHandInItem. It pairs big_type_itemId in field 1 with a repeated
	/// SDropItemInfo list in field 2, nesting one level deeper than SBigTypeInfo.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SBigTypeItemInfo")]
	public  class SBigTypeItemInfo : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"big_type_itemId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int big_type_itemId;

		/// <summary>
		/// Starts as an empty list. With no entries, Write emits only field 1, or nothing at all if
		/// big_type_itemId is also 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.SDropItemInfo> items = new global::System.Collections.Generic.List<game_common.net_msg.SDropItemInfo>();

		public SBigTypeItemInfo()
		{
				this.MsgId = 466122320;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.big_type_itemId = reader.ReadInt32();
						break;
					case 2:
						// Saves tag 2 and clears the list once, then reads SDropItemInfo sub-items
						// for as long as the next header is field 2 again.
						int read_tag = reader.FieldNumber;
						this.items.Clear();
						do
						{
							var subi = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each SDropItemInfo decodes itself within the sub-item bounds that
							// StartSubItem set.
							var item = new SDropItemInfo();
							item.Read(reader);
							this.items.Add(item);
							global::ProtoBuf.ProtoReader.EndSubItem(subi, reader);
						} while (reader.TryReadFieldHeader(read_tag));
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Field 1 goes first, then one length-delimited entry per item, each with the header byte
		/// (2 &lt;&lt; 3) | 2 = 0x12.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.big_type_itemId != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.big_type_itemId, writer);
			}
			if (this.items != null)
			{
				var to_write_list = this.items;
				foreach(var element in to_write_list)
				{
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					var subi = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
					element.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subi, writer);
				}
			}
		}

	}

	/// <summary>
	/// Top-level request whose only declared field is number 2, a repeated SBigTypeItemInfo list. A
	/// field 1 in the input therefore ends up in extend.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestHandInItem")]
	public  class MsgRequestHandInItem : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(2, Name=@"big_type_items_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<game_common.net_msg.SBigTypeItemInfo> big_type_items_list = new global::System.Collections.Generic.List<game_common.net_msg.SBigTypeItemInfo>();

		public MsgRequestHandInItem()
		{
				this.MsgId = 1224672407;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 2:
						// Decoding here recurses two levels: each SBigTypeItemInfo runs its own
						// loop over its SDropItemInfo entries before control returns to this
						// do-while.
						int read_tag = reader.FieldNumber;
						this.big_type_items_list.Clear();
						do
						{
							var subi = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							var item = new SBigTypeItemInfo();
							item.Read(reader);
							this.big_type_items_list.Add(item);
							global::ProtoBuf.ProtoReader.EndSubItem(subi, reader);
						} while (reader.TryReadFieldHeader(read_tag));
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.big_type_items_list != null)
			{
				var to_write_list = this.big_type_items_list;
				foreach(var element in to_write_list)
				{
				    // Each element is written with the header byte 0x12, and its nested items list
				    // is written inside its own length-delimited body.
				    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
					var subi = global::ProtoBuf.ProtoWriter.StartSubItem(element, writer);
					element.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(subi, writer);
				}
			}
		}

	}

	/// <summary>
	/// Reply whose only declared field is result, in field 1.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseHandInItem")]
	public  class MsgResponseHandInItem : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		public MsgResponseHandInItem()
		{
				this.MsgId = 3471221237;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Emits nothing when result is 0; otherwise it writes 0x08 and the result varint.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
		}

	}

	/// <summary>
	/// Declares hand_in_pet_id as field 1 and hand_in_num as field 3; field number 2 is left
	/// undeclared, as in SBigTypeInfo.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestHandInPet")]
	public  class MsgRequestHandInPet : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"hand_in_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int hand_in_pet_id;

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hand_in_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int hand_in_num;

		public MsgRequestHandInPet()
		{
				this.MsgId = 1757820913;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.hand_in_pet_id = reader.ReadInt32();
						break;
					case 3:
						this.hand_in_num = reader.ReadInt32();
						break;
					// An incoming field 2 is routed through default into extend, and Write does
					// not send it back out.
					case 2:
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// With hand_in_pet_id 12 and hand_in_num 2, Write emits 0x08 0x0C 0x18 0x02.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.hand_in_pet_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.hand_in_pet_id, writer);
			}
			if (this.hand_in_num != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.hand_in_num, writer);
			}
		}

	}

	/// <summary>
	/// Reply with result in field 1 and hand_in_pet_id in field 2; unlike the request, this class
	/// declares field 2.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseHandInPet")]
	public  class MsgResponseHandInPet : Msg
	{
		public XLua.LuaTable extend = null;

		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int result;

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"hand_in_pet_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int hand_in_pet_id;

		public MsgResponseHandInPet()
		{
				this.MsgId = 2729541921;
		}

		public override void Read(global::ProtoBuf.ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				var field_number = reader.ReadFieldHeader();
				if (field_number <= 0)
					break;

				switch (field_number)
				{
					case 1:
						this.result = reader.ReadInt32();
						break;
					case 2:
						this.hand_in_pet_id = reader.ReadInt32();
						break;
					default:
						LuaEnv env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, this.MsgId, field_number);
						break;
				}
			}



		}

		/// <summary>
		/// Writes result, then hand_in_pet_id, omitting each when it is zero.
		/// </summary>
		public override void Write(global::ProtoBuf.ProtoWriter writer)
		{
			

			if (this.result != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
			}
			if (this.hand_in_pet_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.hand_in_pet_id, writer);
			}
		}

	}
	#endregion
}
