/*
 * Defines the wire messages for a question-and-answer feature and binds each one to a numeric
 * message id, so that a factory can build the right type from an incoming id. Each class derives
 * from Msg, sets its id in the constructor, and hand-codes protobuf reading and writing. Read
 * walks field headers until the reader reports none left, and Write emits only the fields that
 * differ from their C# default. Field numbers a class does not handle go to a lazily created Lua
 * table through LuaProtoUtility. AnswerInfo nests one AnswerConfig as a length-delimited
 * sub-message, and AnswerMsg_register.Register gives MsgFactory the id-to-type bindings.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	using ProtoBuf;
	using ProtoBuf.Net;
	using System.ComponentModel;

	/// <summary>
	/// Carries the state of one answering session: counters, the current question, and the list of
	/// question ids in field 7. It is read on its own or as the nested `answer` field of
	/// AnswerInfo; in both cases Read stops when the reader reports no further header.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"AnswerConfig")]
	public class AnswerConfig : Msg
	{
		/// <summary>
		/// Holds any fields whose numbers the switch in Read does not handle, keyed by field number
		/// inside a Lua table. It stays null when every field was recognised, so callers must check
		/// for null before using it.
		/// </summary>
		public global::XLua.LuaTable extend = null;
		/// <summary>
		/// The ProtoMember attributes record the schema, but Read and Write hard-code the same
		/// numbers in their switches and if-chains. A field number changed here must be changed in
		/// both methods as well, or the bytes will no longer match the declared contract.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"last_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_time = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int right_num = default(int);
		/// <summary>
		/// Declared ahead of field 7 in source, but Write emits it after `question`, following
		/// numeric order. Order in the class body has no effect on the bytes written.
		/// </summary>
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"box_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int box_state = default(int);
		/// <summary>
		/// Starts empty and is never cleared by Read, which appends to it. Reading a second message
		/// into the same instance therefore yields the concatenation of both lists, for example [4,
		/// 9] followed by [2] gives [4, 9, 2].
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name = @"question", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> question = new List<int>();
		/// <summary>
		/// The id set here must equal the one passed to MsgFactory for this type wherever it is
		/// registered, since the id is what selects the class.
		/// </summary>
		public AnswerConfig()
		{
			MsgId = 1219374487u;
		}

		/// <summary>
		/// Fields that are absent from the input keep whatever value the instance already had,
		/// because nothing is reset apart from `extend`. A fresh instance therefore reads missing
		/// ints as 0.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears any Lua table left over from an earlier Read, so unknown fields from a
			// previous message do not carry over.
			extend = null;
			int fieldNumber = 0;
			// ReadFieldHeader returns 0 at the end of the stream or at the end of the current
			// sub-item, which lets the same loop serve both a top-level read and a nested read
			// from AnswerInfo.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					// Every scalar is a varint decoded as a two's-complement int32. For example,
					// the bytes 0x08 0x05 give header (1 << 3 | 0) and then state = 5.
					case 1:
						state = reader.ReadInt32();
						break;
					case 2:
						time = reader.ReadInt32();
						break;
					case 3:
						last_time = reader.ReadInt32();
						break;
					case 4:
						index = reader.ReadInt32();
						break;
					case 5:
						question_id = reader.ReadInt32();
						break;
					case 6:
						right_num = reader.ReadInt32();
						break;
					// Repeated ints may arrive in either encoding, and both are accepted: packed
					// as one length-delimited block, or unpacked as one header per element.
					case 7:
						int loopField_7 = 0;
						// The wire type of the current header decides the encoding.
						// Length-delimited (header 0x3A, which is 7 << 3 | 2) means packed, and
						// any other wire type means each value carries its own 0x38 header.
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							// Records the field number so TryReadFieldHeader only consumes the
							// next header if it is field 7 again. The first value has already been
							// announced by the header read in the outer loop.
							loopField_7 = reader.FieldNumber;
							// The do-while reads at least the one value whose header was already
							// consumed. It then keeps going while consecutive headers repeat field
							// 7, so 0x38 03 0x38 05 adds 3 and 5 in one pass.
							do
							{
								question.Add(reader.ReadInt32());
							}
							while ((reader.TryReadFieldHeader(loopField_7)));
						}
						else
						{
							// Enters the length-delimited block; the returned token marks where
							// the block ends.
							var token_8 = ProtoReader.StartSubItem(reader);
							// HasSubValue reports whether bytes remain inside the block, so a
							// zero-length block adds nothing and the loop never runs.
							while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
							{
								question.Add(reader.ReadInt32());
							}
							// Closes the block with its token so the outer loop resumes at the
							// next top-level header.
							ProtoReader.EndSubItem(token_8, reader);

						}
						break;
					case 8:
						box_state = reader.ReadInt32();
						break;
					// Any field number not in the switch, including ones added to the schema
					// later, is handed to Lua. The outer loop relies on ReadFieldItem consuming
					// that field's value before the next ReadFieldHeader call.
					default:
					{
						// Needs LuaManager.Instance to hold a live Lua environment at read time,
						// but only when an unrecognised field actually appears.
						var env = LuaManager.Instance.LuaEnv;
						// The table is created only on the first unknown field and reused for any
						// later ones in the same message.
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						// MsgId is passed along with the field number, so the Lua side can tell
						// which message schema the value belongs to.
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		/// <summary>
		/// Emits fields in ascending number order. Fields stored in `extend` are not written, so
		/// only the typed members go out.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A value equal to 0 is skipped entirely, which is safe because a fresh reader leaves
			// the field at 0 anyway. A nonzero negative value is still written, and as a
			// two's-complement varint it takes 10 bytes.
			if (state != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(state, writer);
			}
			if (time != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(time, writer);
			}
			if (last_time != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(last_time, writer);
			}
			if (index != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
			if (right_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(right_num, writer);
			}
			// The list is written unpacked: one 0x38 header before each element. For example, [3,
			// 5] becomes 0x38 03 0x38 05, and an empty list writes nothing. Read accepts this form
			// through its non-String branch.
			if (question != null)
			{
				var __vals_7 = question;
				foreach (var val in __vals_7)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
					ProtoBuf.ProtoWriter.WriteInt32(val, writer);
				}
			}
			// Written after `question` so the output stays in ascending field order.
			if (box_state != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(box_state, writer);
			}
		}
	}

	/// <summary>
	/// Wraps one AnswerConfig together with a total count, and reads or writes the config as a
	/// nested length-delimited message.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"AnswerInfo")]
	public class AnswerInfo : Msg
	{
		public global::XLua.LuaTable extend = null;
		/// <summary>
		/// Stays null when the input carried no field 1, and Write omits it when null, so a round
		/// trip keeps it absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"answer", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public AnswerConfig answer = null;
		/// <summary>
		/// Sent as field 2 and skipped on write when it is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"tatal_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tatal_num = default(int);
		public AnswerInfo()
		{
			MsgId = 3441719464u;
		}

		/// <summary>
		/// Nested reading relies on the reader's sub-item bounds: AnswerConfig.Read uses the same
		/// header loop, which ends at the sub-item limit rather than at the end of the stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// Field 1 must be length-delimited. The token limits the nested read to
						// the declared length, so tatal_num after it is not swallowed.
						var sub_5 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing instance is reused rather than replaced, so a repeated field
						// 1 merges into it: scalars are overwritten and question ids are appended.
						if (answer == null)
							answer = new AnswerConfig();
						// Parses the nested fields, and any unknown ones land in the nested
						// object's own `extend` table, not in this class's.
						answer.Read(reader);
						// Restores the outer limit so the header loop continues with the remaining
						// top-level fields.
						global::ProtoBuf.ProtoReader.EndSubItem(sub_5, reader);
						break;
					case 2:
						tatal_num = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		/// <summary>
		/// The nested config is written first, matching its lower field number.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (answer != null)
			{
				// Header 0x0A (1 << 3 | 2) announces a length-delimited value for field 1.
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				// StartSubItem lets the writer produce the length prefix for the nested bytes;
				// that prefix is what StartSubItem on the reading side depends on.
				var sub_5 = global::ProtoBuf.ProtoWriter.StartSubItem(answer, writer);
				answer.Write(writer);
				// Must pair with the StartSubItem token above; the two calls bracket exactly the
				// bytes written by answer.Write.
				ProtoBuf.ProtoWriter.EndSubItem(sub_5, writer);

			}
			if (tatal_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tatal_num, writer);
			}
		}
	}

	/// <summary>
	/// Binds message ids to concrete types through MsgFactory.RegCreator.
	/// </summary>
	public class AnswerMsg_register
	{
		/// <summary>
		/// Each id passed here must equal the MsgId set by that type's constructor. For example,
		/// 2570698155 matches the constructor of MsgAnswerResquest.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgCheckAnswerResquest>(4037431456u);
			MsgFactory.RegCreator<MsgCheckAnswerResponse>(2491875832u);
			MsgFactory.RegCreator<MsgAnswerResquest>(2570698155u);
			MsgFactory.RegCreator<MsgAnswerResponse>(4246269171u);
			MsgFactory.RegCreator<MsgAnswerOpenBoxResquest>(1489809453u);
			MsgFactory.RegCreator<MsgAnswerOpenBoxResponse>(1022222709u);
			MsgFactory.RegCreator<MsgAnswerPauseResquest>(2501393032u);
			MsgFactory.RegCreator<MsgAnswerHelp>(598776033u);
			MsgFactory.RegCreator<MsgBrocastWorldAnswer>(2043723945u);
			MsgFactory.RegCreator<MsgWorldAnswerRequest>(3515520292u);
			MsgFactory.RegCreator<AwardPlayerInfo>(2406657885u);
			MsgFactory.RegCreator<MsgBrocastWorldAnswerSettlement>(10869046u);
		}
	}
	#region--------------------------------------------------------------------------------

	#region request---------------------------------------------------------

	/// <summary>
	/// Has no fields, so only its message id carries meaning when it is sent.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgCheckAnswerResquest")]
	public class MsgCheckAnswerResquest : Msg
	{
		public global::XLua.LuaTable extend = null;
		public MsgCheckAnswerResquest()
		{
			MsgId = 4037431456u;
		}

		/// <summary>
		/// Consumes nothing and leaves `extend` as it was, since there is no body to parse.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	#endregion
	#region response---------------------------------------------------------

	/// <summary>
	/// Replies with nine int counters numbered 1 to 9. Each is read as a varint and omitted on
	/// write when it is 0.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgCheckAnswerResponse")]
	public class MsgCheckAnswerResponse : Msg
	{
		public global::XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int time = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int right_num = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"tatal_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tatal_num = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"box_state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int box_state = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"day_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int day_times = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"help_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int help_times = default(int);
		public MsgCheckAnswerResponse()
		{
			MsgId = 2491875832u;
		}

		/// <summary>
		/// Same header loop as AnswerConfig, but this message has no repeated field: every known
		/// case reads exactly one int32.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						state = reader.ReadInt32();
						break;
					case 2:
						time = reader.ReadInt32();
						break;
					case 3:
						index = reader.ReadInt32();
						break;
					case 4:
						question_id = reader.ReadInt32();
						break;
					case 5:
						right_num = reader.ReadInt32();
						break;
					case 6:
						tatal_num = reader.ReadInt32();
						break;
					case 7:
						box_state = reader.ReadInt32();
						break;
					case 8:
						day_times = reader.ReadInt32();
						break;
					case 9:
						help_times = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		/// <summary>
		/// Writes fields 1 to 9 in order, skipping zeros, so a reply whose counters are all zero
		/// has an empty body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (state != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(state, writer);
			}
			if (time != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(time, writer);
			}
			if (index != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
			if (right_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(right_num, writer);
			}
			if (tatal_num != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(tatal_num, writer);
			}
			if (box_state != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(box_state, writer);
			}
			if (day_times != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(day_times, writer);
			}
			if (help_times != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(help_times, writer);
			}
		}
	}
	#endregion

	#endregion
	#region----------------------------------------------------------------------

	#region request---------------------------------------------------------

	/// <summary>
	/// Carries the choice made for one question as three ints.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerResquest")]
	public class MsgAnswerResquest : Msg
	{
		public global::XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"option_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int option_id = default(int);
		public MsgAnswerResquest()
		{
			MsgId = 2570698155u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						index = reader.ReadInt32();
						break;
					case 2:
						question_id = reader.ReadInt32();
						break;
					case 3:
						option_id = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		/// <summary>
		/// Because zeros are omitted, an index, question_id or option_id of 0 reaches the receiver
		/// as absent and reads back as 0 only on a fresh instance.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (index != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
			if (option_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(option_id, writer);
			}
		}
	}
	#endregion
	#region response---------------------------------------------------------

	/// <summary>
	/// Reports an outcome for one question, echoing its index and question id.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerResponse")]
	public class MsgAnswerResponse : Msg
	{
		public global::XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		public MsgAnswerResponse()
		{
			MsgId = 4246269171u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						result = reader.ReadInt32();
						break;
					case 2:
						index = reader.ReadInt32();
						break;
					case 3:
						question_id = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (index != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
		}
	}
	#endregion

	#endregion
	#region-----------------------------------------------------------------------

	#region request---------------------------------------------------------

	/// <summary>
	/// Has no fields; the message id alone is the request.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerOpenBoxResquest")]
	public class MsgAnswerOpenBoxResquest : Msg
	{
		public global::XLua.LuaTable extend = null;
		public MsgAnswerOpenBoxResquest()
		{
			MsgId = 1489809453u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
	#endregion
	#region response---------------------------------------------------------

	/// <summary>
	/// Returns three item-related ids, each read as a varint and left at 0 when missing.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerOpenBoxResponse")]
	public class MsgAnswerOpenBoxResponse : Msg
	{
		public global::XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"show1_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int show1_id = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"show2_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int show2_id = default(int);
		public MsgAnswerOpenBoxResponse()
		{
			MsgId = 1022222709u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						item_id = reader.ReadInt32();
						break;
					case 2:
						show1_id = reader.ReadInt32();
						break;
					case 3:
						show2_id = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (item_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
			}
			if (show1_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(show1_id, writer);
			}
			if (show2_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(show2_id, writer);
			}
		}
	}
	#endregion

	#endregion
	#region------------------------------------------------------------------------

	#region request---------------------------------------------------------

	/// <summary>
	/// Carries a single action code in field 1.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerPauseResquest")]
	public class MsgAnswerPauseResquest : Msg
	{
		public global::XLua.LuaTable extend = null;
		/// <summary>
		/// An action of 0 is not written, so a receiver sees an empty body and must read it as 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"action", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action = default(int);
		public MsgAnswerPauseResquest()
		{
			MsgId = 2501393032u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						action = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (action != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(action, writer);
			}
		}
	}
	#endregion

	#endregion
	#region---------------------------------------------------------------------------

	#region help----------------------------------------------------

	/// <summary>
	/// Carries a player id together with the index, question id, result and option id of one
	/// answer.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgAnswerHelp")]
	public class MsgAnswerHelp : Msg
	{
		public global::XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int player_id = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int index = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"option_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int option_id = default(int);
		public MsgAnswerHelp()
		{
			MsgId = 598776033u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						player_id = reader.ReadInt32();
						break;
					case 2:
						index = reader.ReadInt32();
						break;
					case 3:
						question_id = reader.ReadInt32();
						break;
					case 4:
						result = reader.ReadInt32();
						break;
					case 5:
						option_id = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (player_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
			}
			if (index != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
			if (result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (option_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(option_id, writer);
			}
		}
	}
	#endregion

	#endregion
	#region-------------------------------------------------------------------------

	#region infomation---------------------------------------------------------

	/// <summary>
	/// Pairs a string uid with a question id.
	/// </summary>
	[global::System.Serializable, ProtoContract(Name = @"MsgBrocastWorldAnswer")]
	public class MsgBrocastWorldAnswer : Msg
	{
		public global::XLua.LuaTable extend = null;
		/// <summary>
		/// Declared before field 1 in source, but Read and Write both handle field 1 first; the
		/// declaration order does not affect the bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int question_id = default(int);
		/// <summary>
		/// Defaults to the empty string rather than null, and Write treats the empty string as
		/// absent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"answer_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string answer_uid = "";
		public MsgBrocastWorldAnswer()
		{
			MsgId = 2043723945u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber = 0;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						// Read as a length-delimited UTF-8 string, which is the default protobuf
						// encoding for strings.
						answer_uid = reader.ReadString();
						break;
					case 2:
						question_id = reader.ReadInt32();
						break;
					default:
					{
						var env = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, fieldNumber);
						break;
					}
				}
			}

		}
		/// <summary>
		/// Emits the string field before the int field, in ascending field order.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// An empty string is compared by value and skipped, so it is never sent and a fresh
			// receiver keeps its own default.
			if (answer_uid != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(answer_uid, writer);
			}
			if (question_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
		}
	}
	#endregion

	#endregion

}
