/*
 * Defines nine message types as protobuf contracts. Each derives from Msg, fixes its MsgId in the
 * constructor, and serializes itself by hand through protobuf-net's ProtoReader and ProtoWriter.
 * Read walks the field headers and stores known field numbers in int members. Any other field
 * number is handed to LuaProtoUtility with a per-object Lua table, extend, built from LuaManager's
 * Lua environment. Write emits only nonzero ints as varints, and MsgResponseAnswerReward nests
 * AnswerRewardItem objects as length-delimited sub-messages. The Helper classes copy or merge the
 * int fields between two instances of one type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg{
#region ProtoBuf serialization code
#pragma warning disable 1591

/// <summary>
/// Has no fields, so Read and Write do nothing, the body on the wire is empty, and the type is told
/// apart only by its MsgId; extend is never set.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestAnswerInfo")]
public class MsgRequestAnswerInfo : Msg
{
	public LuaTable extend = null;

	public MsgRequestAnswerInfo()
	{
		// This id must equal the one this type is registered under in NewAnswerMsg_register, or
		// the factory and the message disagree about which class a given id means.
		MsgId = 3677874594;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
	}
}

[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgResponseAnswerInfo")]
public class MsgResponseAnswerInfo : Msg
{
	/// <summary>
	/// Filled only by Read, with fields whose numbers it does not recognise; it stays null when
	/// none arrive, and Write never emits it, so such fields are lost if this object is written out
	/// again.
	/// </summary>
	public LuaTable extend = null;

	/// <summary>
	/// The ProtoMember numbers here must stay in step with the case labels in Read and the headers
	/// in Write, since those methods spell out the field numbers themselves.
	/// </summary>
	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int state = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"score", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int score = default(int);

	[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"answer_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int answer_cnt = default(int);

	public MsgResponseAnswerInfo()
	{
		MsgId = 1563315392;
	}

	/// <summary>
	/// Loops until ReadFieldHeader returns 0 at the end of the message. A field absent from the
	/// stream keeps whatever value the object already held, because only extend is reset. For
	/// example, reading a stream with only field 2 into an object whose state is 4 leaves state at
	/// 4.
	/// </summary>
	public override void Read(ProtoBuf.ProtoReader reader)
	{
		// Cleared first so that unknown fields from an earlier Read on the same object do not
		// survive into this one.
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.state = reader.ReadInt32();
					continue;
				case 2:
					this.score = reader.ReadInt32();
					continue;
				case 3:
					this.answer_cnt = reader.ReadInt32();
					continue;
				// Any field number other than 1 to 3 lands here, so a peer that adds fields does
				// not stop the read of the known ones.
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					// The table is created only on the first unknown field, keyed by this
					// message's MsgId, and later unknown fields in the same Read reuse it.
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	/// <summary>
	/// Zero is the default and is never written, so a zero field is simply absent on the wire. For
	/// example, state 0, score 7 and answer_cnt 0 produce only a field-2 header followed by varint
	/// 7.
	/// </summary>
	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.state != default(int))
		{
			// With TwosComplement and the Variant wire type, a negative value such as -1 takes ten
			// bytes on the wire, while small positive values take one.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
		}

		if(this.score != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
		}

		if(this.answer_cnt != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.answer_cnt, writer);
		}
	}
}

/// <summary>
/// Like MsgRequestAnswerInfo, this has no fields: empty body, identified only by MsgId.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestStartAnswer")]
public class MsgRequestStartAnswer : Msg
{
	public LuaTable extend = null;

	public MsgRequestStartAnswer()
	{
		MsgId = 756334058;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
	}
}

/// <summary>
/// Four int fields with the same read and write scheme as MsgResponseAnswerInfo; unknown field
/// numbers above 4 or below 1 go to extend.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgResponseQuestionInfo")]
public class MsgResponseQuestionInfo : Msg
{
	public LuaTable extend = null;

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int index_id = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"question_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int question_id = default(int);

	[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_tick", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int start_tick = default(int);

	[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"right_num", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int right_num = default(int);

	public MsgResponseQuestionInfo()
	{
		MsgId = 283042281;
	}

	/// <summary>
	/// Same header loop: fields 1 to 4 fill the ints, and anything else is passed to
	/// LuaProtoUtility with extend.
	/// </summary>
	public override void Read(ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.index_id = reader.ReadInt32();
					continue;
				case 2:
					this.question_id = reader.ReadInt32();
					continue;
				case 3:
					this.start_tick = reader.ReadInt32();
					continue;
				case 4:
					this.right_num = reader.ReadInt32();
					continue;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	/// <summary>
	/// Each field is written only when nonzero, in field-number order 1 to 4.
	/// </summary>
	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.index_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
		}

		if(this.question_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.question_id, writer);
		}

		if(this.start_tick != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.start_tick, writer);
		}

		if(this.right_num != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.right_num, writer);
		}
	}
}

/// <summary>
/// Four int fields carried like the other response types; a zero in any of them is not sent.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgResponseAnswerResult")]
public class MsgResponseAnswerResult : Msg
{
	public LuaTable extend = null;

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int result = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"double_hit_cnt", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int double_hit_cnt = default(int);

	[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int score = default(int);

	[ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"add_score", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int add_score = default(int);

	public MsgResponseAnswerResult()
	{
		MsgId = 64898792;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.result = reader.ReadInt32();
					continue;
				case 2:
					this.double_hit_cnt = reader.ReadInt32();
					continue;
				case 3:
					this.score = reader.ReadInt32();
					continue;
				case 4:
					this.add_score = reader.ReadInt32();
					continue;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.result != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.result, writer);
		}

		if(this.double_hit_cnt != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.double_hit_cnt, writer);
		}

		if(this.score != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
		}

		if(this.add_score != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.add_score, writer);
		}
	}
}

/// <summary>
/// Two int fields; the same zero-skipping Write applies, so an index_id or answer_id of 0 cannot be
/// told apart from an absent one on the receiving side.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestionAnswerQuestion")]
public class MsgRequestionAnswerQuestion : Msg
{
	public LuaTable extend = null;

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"index_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int index_id = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"answer_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int answer_id = default(int);

	public MsgRequestionAnswerQuestion()
	{
		MsgId = 1060126451;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.index_id = reader.ReadInt32();
					continue;
				case 2:
					this.answer_id = reader.ReadInt32();
					continue;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.index_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.index_id, writer);
		}

		if(this.answer_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.answer_id, writer);
		}
	}
}

/// <summary>
/// Although this derives from Msg and has its own MsgId, it is used inside MsgResponseAnswerReward
/// as the element type of rewards, where it is read and written as a nested sub-message.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"AnswerRewardItem")]
public class AnswerRewardItem : Msg
{
	public LuaTable extend = null;

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int item_id = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"num", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int num = default(int);

	public AnswerRewardItem()
	{
		MsgId = 839393797;
	}

	/// <summary>
	/// Called both on its own and from MsgResponseAnswerReward.Read inside a sub-item; in the
	/// nested case ReadFieldHeader returns 0 at the end of the sub-item, which ends this loop.
	/// </summary>
	public override void Read(ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.item_id = reader.ReadInt32();
					continue;
				case 2:
					// Inside Read, the local num holds the field number and shadows the member, so
					// the member must be reached as this.num.
					this.num = reader.ReadInt32();
					continue;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.item_id != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
		}

		if(this.num != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.num, writer);
		}
	}
}

[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgResponseAnswerReward")]
public class MsgResponseAnswerReward : Msg
{
	public LuaTable extend = null;

	[ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"total_exp", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int total_exp = default(int);

	[ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"right_num", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int right_num = default(int);

	[ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"score", DataFormat = ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
	public int score = default(int);

	/// <summary>
	/// Starts as an empty list, so Read can call Clear and Add on it without a null check.
	/// </summary>
	[ProtoBuf.ProtoMember(4, Name = @"rewards")]
	public List<AnswerRewardItem> rewards = new List<AnswerRewardItem>();

	public MsgResponseAnswerReward()
	{
		MsgId = 1583740328;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
		extend = null;
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
			switch (num) {
				case 1:
					this.total_exp = reader.ReadInt32();
					continue;
				case 2:
					this.right_num = reader.ReadInt32();
					continue;
				case 3:
					this.score = reader.ReadInt32();
					continue;
				// Each element of rewards arrives as its own field-4 entry holding a
				// length-delimited AnswerRewardItem.
				case 4:
					int field1 = reader.FieldNumber;
					// The list is cleared at the start of each run of consecutive field-4 entries.
					// For example, the order 4, 4, 1, 4 leaves one item, because the third field-4
					// entry starts a new run after field 1.
					this.rewards.Clear();
					do
					{
						// StartSubItem limits the reader to this element's bytes, so the nested
						// Read stops at the element's end instead of consuming the parent's
						// fields.
						SubItemToken subItem = ProtoReader.StartSubItem(reader);
						AnswerRewardItem answerRewardItem = new AnswerRewardItem();
						answerRewardItem.Read(reader);
						this.rewards.Add(answerRewardItem);
						// Must pair with StartSubItem on the same reader before the next header is
						// read, or the reader stays confined to the finished sub-item.
						ProtoReader.EndSubItem(subItem, reader);
					}
					while (reader.TryReadFieldHeader(field1));
					continue;
				default:
					var luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, num);
					continue;
			}
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
		if(this.total_exp != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.total_exp, writer);
		}

		if(this.right_num != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.right_num, writer);
		}

		if(this.score != default(int))
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(this.score, writer);
		}
		// A null list is skipped, and an empty one writes nothing; either way the receiver sees no
		// field 4.
		if (this.rewards != null)
		{
			foreach(var i in this.rewards)
			{
				// The String wire type is protobuf's length-delimited type, and every element gets
				// its own header, so the list goes out as repeated entries rather than one packed
				// block.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				// StartSubItem and EndSubItem bracket the element's own Write so that its length
				// prefix can be produced around the bytes it writes.
				var subItem1 = ProtoBuf.ProtoWriter.StartSubItem(i, writer);
				i.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(subItem1, writer);
			}
		}
	}
}

/// <summary>
/// Another field-less message with empty Read and Write; only its MsgId distinguishes it.
/// </summary>
[System.Serializable]
[ProtoBuf.ProtoContract(Name = @"MsgRequestEndAnswer")]
public class MsgRequestEndAnswer : Msg
{
	public LuaTable extend = null;

	public MsgRequestEndAnswer()
	{
		MsgId = 3058401479;
	}

	public override void Read(ProtoBuf.ProtoReader reader)
	{
	}

	public override void Write(ProtoBuf.ProtoWriter writer)
	{
	}
}

#pragma warning restore 1591
#endregion

#region Helpers
#pragma warning disable 1591


public class MsgRequestAnswerInfoHelper
{
	/// <summary>
	/// No fields to transfer, so both Copy and Merge do nothing.
	/// </summary>
	public static void Copy(MsgRequestAnswerInfo dest, MsgRequestAnswerInfo src)
	{
	}
	public static void Merge(MsgRequestAnswerInfo dest, MsgRequestAnswerInfo src)
	{
	}
}

public class MsgResponseAnswerInfoHelper
{
	/// <summary>
	/// Overwrites every int field, zeros included; extend is not touched by either helper method.
	/// </summary>
	public static void Copy(MsgResponseAnswerInfo dest, MsgResponseAnswerInfo src)
	{
		dest.state = src.state;
		dest.score = src.score;
		dest.answer_cnt = src.answer_cnt;
	}
	/// <summary>
	/// Treats zero in src as not set. For example, dest.score 5 with src.score 0 stays 5, so Merge
	/// can never reset a field to zero.
	/// </summary>
	public static void Merge(MsgResponseAnswerInfo dest, MsgResponseAnswerInfo src)
	{
		if(src.state != 0) dest.state = src.state;
		if(src.score != 0) dest.score = src.score;
		if(src.answer_cnt != 0) dest.answer_cnt = src.answer_cnt;
	}
}

public class MsgRequestStartAnswerHelper
{
	public static void Copy(MsgRequestStartAnswer dest, MsgRequestStartAnswer src)
	{
	}
	public static void Merge(MsgRequestStartAnswer dest, MsgRequestStartAnswer src)
	{
	}
}

public class MsgResponseQuestionInfoHelper
{
	/// <summary>
	/// Assigns all four fields unconditionally, unlike Merge below.
	/// </summary>
	public static void Copy(MsgResponseQuestionInfo dest, MsgResponseQuestionInfo src)
	{
		dest.index_id = src.index_id;
		dest.question_id = src.question_id;
		dest.start_tick = src.start_tick;
		dest.right_num = src.right_num;
	}
	/// <summary>
	/// Only nonzero src fields overwrite dest; a src whose fields are all zero leaves dest
	/// unchanged.
	/// </summary>
	public static void Merge(MsgResponseQuestionInfo dest, MsgResponseQuestionInfo src)
	{
		if(src.index_id != 0) dest.index_id = src.index_id;
		if(src.question_id != 0) dest.question_id = src.question_id;
		if(src.start_tick != 0) dest.start_tick = src.start_tick;
		if(src.right_num != 0) dest.right_num = src.right_num;
	}
}

public class MsgResponseAnswerResultHelper
{
	public static void Copy(MsgResponseAnswerResult dest, MsgResponseAnswerResult src)
	{
		dest.result = src.result;
		dest.double_hit_cnt = src.double_hit_cnt;
		dest.score = src.score;
		dest.add_score = src.add_score;
	}
	/// <summary>
	/// Same nonzero rule; for example, src.add_score 0 keeps dest.add_score as it was.
	/// </summary>
	public static void Merge(MsgResponseAnswerResult dest, MsgResponseAnswerResult src)
	{
		if(src.result != 0) dest.result = src.result;
		if(src.double_hit_cnt != 0) dest.double_hit_cnt = src.double_hit_cnt;
		if(src.score != 0) dest.score = src.score;
		if(src.add_score != 0) dest.add_score = src.add_score;
	}
}

public class MsgRequestionAnswerQuestionHelper
{
	public static void Copy(MsgRequestionAnswerQuestion dest, MsgRequestionAnswerQuestion src)
	{
		dest.index_id = src.index_id;
		dest.answer_id = src.answer_id;
	}
	/// <summary>
	/// Nonzero src values win; zeros leave dest's index_id or answer_id unchanged.
	/// </summary>
	public static void Merge(MsgRequestionAnswerQuestion dest, MsgRequestionAnswerQuestion src)
	{
		if(src.index_id != 0) dest.index_id = src.index_id;
		if(src.answer_id != 0) dest.answer_id = src.answer_id;
	}
}

public class AnswerRewardItemHelper
{
	public static void Copy(AnswerRewardItem dest, AnswerRewardItem src)
	{
		dest.item_id = src.item_id;
		dest.num = src.num;
	}
	/// <summary>
	/// Zero item_id or num in src leaves the matching dest field unchanged.
	/// </summary>
	public static void Merge(AnswerRewardItem dest, AnswerRewardItem src)
	{
		if(src.item_id != 0) dest.item_id = src.item_id;
		if(src.num != 0) dest.num = src.num;
	}
}
#pragma warning restore 1591
#endregion

}
