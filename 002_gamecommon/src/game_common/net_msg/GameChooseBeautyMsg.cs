/*
 * Defines fourteen protobuf messages for a beauty feature (apply, submit, flower purchase and
 * gift, vote, vote notice, care, picture update) and registers each one with MsgFactory under a
 * numeric id. Each message class sets MsgId in its constructor to the same number Register passes
 * for it. Each class encodes its body by hand. Write emits a tag and value per field and leaves
 * out scalars equal to 0 or "". Each non-empty Read walks tags until the input ends, sending field
 * numbers it does not recognise to LuaProtoUtility, which stores them in a Lua table in extend.
 * The helper classes at the end copy or merge the two apply messages field by field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	public class GameChooseBeautyMsg_register
	{
		/// <summary>
		/// The numbers here repeat the MsgId set in each message constructor below, so changing an
		/// id means changing it in both places.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgBeautyApplyRequest>(261809180u);
			MsgFactory.RegCreator<MsgBeautyApplyResponse>(1258214410u);
			MsgFactory.RegCreator<MsgBeautySubmitRequest>(1357751325u);
			MsgFactory.RegCreator<MsgBeautySubmitResponse>(1034327004u);
			MsgFactory.RegCreator<MsgBeautyBuyFlowerRequest>(764546229u);
			MsgFactory.RegCreator<MsgBeautyGiveFlowerRequest>(2442966398u);
			MsgFactory.RegCreator<MsgBeautyGiveFlowerResponse>(3923563055u);
			MsgFactory.RegCreator<MsgBeautyVoteRequest>(3600901747u);
			MsgFactory.RegCreator<MsgBeautyVoteResponse>(2536149825u);
			MsgFactory.RegCreator<MsgBeautyAskVotesNoticeRequest>(371195400u);
			MsgFactory.RegCreator<MsgBeautyAskVotesNoticeResponse>(1346209133u);
			MsgFactory.RegCreator<MsgBeautyCareRequest>(1691568067u);
			MsgFactory.RegCreator<MsgBeautyCareResponse>(1559843564u);
			MsgFactory.RegCreator<MsgBeautyUpdateRequest>(2008855182u);
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyApplyRequest")]
	public class MsgBeautyApplyRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Never assigned in this class, because its Read and Write are empty.
		/// </summary>
		public LuaTable extend;

		public MsgBeautyApplyRequest()
		{
			MsgId = 261809180u;
		}

		/// <summary>
		/// The message has no body fields, so Read consumes nothing and Write emits no bytes.
		/// </summary>
		public override void Read(ProtoReader reader)
		{
		}

		public override void Write(ProtoWriter writer)
		{
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyApplyResponse")]
	public class MsgBeautyApplyResponse : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Holds the values of field numbers that Read does not recognise, as a Lua table; it stays
		/// null when no such field was seen, and Write never emits it.
		/// </summary>
		public LuaTable extend;

		/// <summary>
		/// Field 1 as a signed varint; Read and Write below switch on the same number, so a change
		/// to the attribute needs the same change in both methods.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;

		public MsgBeautyApplyResponse()
		{
			MsgId = 1258214410u;
		}

		public override void Read(ProtoReader reader)
		{
			// extend is reset so a reused instance does not keep unknown fields from an earlier
			// decode; result is not reset and keeps its previous value when field 1 is absent from
			// the input.
			extend = null;
			int field;
			// ReadFieldHeader returns the next field number, or 0 at the end of the input, which
			// ends the loop.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					result = reader.ReadInt32();
				}
				else
				{
					// Any other field number goes to Lua: the table is created on the first
					// unknown field only, and ReadFieldItem then reads that field's value into it,
					// given MsgId and the field number.
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Zero is the protobuf default and is omitted, so a fresh instance decodes it back as
			// 0; a negative result is still written, and as a two's-complement varint it takes ten
			// bytes.
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautySubmitRequest")]
	public class MsgBeautySubmitRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "intro", DataFormat = DataFormat.Default)]
		[DefaultValue("")]
		public string intro = "";

		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = "web_uid", DataFormat = DataFormat.Default)]
		public string web_uid = "";

		/// <summary>
		/// Repeated field 3: Write emits one entry per string and Read gathers consecutive entries
		/// back into the list.
		/// </summary>
		[ProtoMember(3, Name = "picture_uid", DataFormat = DataFormat.Default)]
		public List<string> picture_uid = new List<string>();

		/// <summary>
		/// Repeated field 4; Read accepts it packed or unpacked, while Write always emits it
		/// unpacked.
		/// </summary>
		[ProtoMember(4, Name = "details", DataFormat = DataFormat.TwosComplement)]
		public List<int> details = new List<int>();

		public MsgBeautySubmitRequest()
		{
			MsgId = 1357751325u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					intro = reader.ReadString();
					break;
				case 2:
					web_uid = reader.ReadString();
					break;
				case 3:
					{
						// The run continues while the next header has the same field number;
						// TryReadFieldHeader consumes a header only when it matches, so a
						// different field is left for the outer loop.
						int pictureField = reader.FieldNumber;
						// The list is emptied at the start of each run of consecutive field-3
						// entries, replacing whatever it held before that run.
						picture_uid.Clear();
						do
						{
							picture_uid.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(pictureField));
					}
					break;
				case 4:
					// Field 4 may arrive unpacked, as one varint per header, or packed, as a
					// single length-delimited block (WireType.String) of back-to-back varints; for
					// details [5, 7] the unpacked bytes are 0x20 0x05 0x20 0x07 and the packed
					// bytes are 0x22 0x02 0x05 0x07.
					if (reader.WireType != WireType.String)
					{
						// Unlike picture_uid, details is not cleared first, so decoded values are
						// appended to whatever the list already holds.
						int detailField = reader.FieldNumber;
						do
						{
							details.Add(reader.ReadInt32());
						}
						while (reader.TryReadFieldHeader(detailField));
					}
					else
					{
						// StartSubItem limits reading to the block's length, HasSubValue stays
						// true while bytes remain in it, and EndSubItem must follow to return the
						// reader to the enclosing message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						while (ProtoReader.HasSubValue(WireType.Variant, reader))
						{
							details.Add(reader.ReadInt32());
						}
						ProtoReader.EndSubItem(token, reader);
					}
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Strings equal to "" are left off the wire as the protobuf default, and a decoder
			// that finds no field 1 keeps the initial "".
			if (intro != "")
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(intro, writer);
			}
			if (web_uid != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(web_uid, writer);
			}
			// Each element becomes its own field-3 entry, empty strings included; a null list
			// writes nothing.
			if (picture_uid != null)
			{
				foreach (string picture in picture_uid)
				{
					ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
					ProtoWriter.WriteString(picture, writer);
				}
			}
			if (details != null)
			{
				// Written unpacked, one varint header per value, which the unpacked branch of Read
				// decodes; an empty list produces no bytes.
				foreach (int detail in details)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
					ProtoWriter.WriteInt32(detail, writer);
				}
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautySubmitResponse")]
	public class MsgBeautySubmitResponse : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;

		public MsgBeautySubmitResponse()
		{
			// The id matches the one Register pairs with this type.
			MsgId = 1034327004u;
		}

		public override void Read(ProtoReader reader)
		{
			// Same decoding pattern as the apply response: field 1 is read directly and every
			// other field number goes to the Lua table.
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					result = reader.ReadInt32();
				}
				else
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyBuyFlowerRequest")]
	public class MsgBeautyBuyFlowerRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "shop_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int shop_id;

		[ProtoMember(2, IsRequired = false, Name = "flower_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int flower_num;

		/// <summary>
		/// Unsigned here: it is read with ReadUInt32 and written with WriteUInt32, so its varint
		/// never takes the ten-byte negative form that an int field can.
		/// </summary>
		[DefaultValue(0L)]
		[ProtoMember(3, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		public uint competitor_id;

		public MsgBeautyBuyFlowerRequest()
		{
			MsgId = 764546229u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Fields 1 to 3 are decoded directly; any other number falls through to the Lua
				// table in extend.
				switch (field)
				{
				case 1:
					shop_id = reader.ReadInt32();
					break;
				case 2:
					flower_num = reader.ReadInt32();
					break;
				case 3:
					competitor_id = reader.ReadUInt32();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// Each field is written only when non-zero, in field-number order; a message with all
			// three at 0 encodes to no bytes.
			if (shop_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(shop_id, writer);
			}
			if (flower_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(flower_num, writer);
			}
			if (competitor_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(competitor_id, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyGiveFlowerRequest")]
	public class MsgBeautyGiveFlowerRequest : ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Same three-field layout as the buy request, with flower_id instead of shop_id as field
		/// 1.
		/// </summary>
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "flower_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int flower_id;

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "flower_num", DataFormat = DataFormat.TwosComplement)]
		public int flower_num;

		[ProtoMember(3, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint competitor_id;

		public MsgBeautyGiveFlowerRequest()
		{
			MsgId = 2442966398u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					flower_id = reader.ReadInt32();
					break;
				case 2:
					flower_num = reader.ReadInt32();
					break;
				case 3:
					// Read as unsigned to match WriteUInt32 in Write below.
					competitor_id = reader.ReadUInt32();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (flower_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(flower_id, writer);
			}
			if (flower_num != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(flower_num, writer);
			}
			if (competitor_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(competitor_id, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyGiveFlowerResponse")]
	public class MsgBeautyGiveFlowerResponse : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;

		public MsgBeautyGiveFlowerResponse()
		{
			MsgId = 3923563055u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					result = reader.ReadInt32();
				}
				else
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyVoteRequest")]
	public class MsgBeautyVoteRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		/// <summary>
		/// Sent as an unsigned varint; the vote response below declares competitor_id as int.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0L)]
		public uint competitor_id;

		public MsgBeautyVoteRequest()
		{
			MsgId = 3600901747u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					competitor_id = reader.ReadUInt32();
				}
				else
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (competitor_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(competitor_id, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyVoteResponse")]
	public class MsgBeautyVoteResponse : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;

		/// <summary>
		/// Declared as int here, while MsgBeautyVoteRequest carries competitor_id as uint.
		/// </summary>
		[ProtoMember(2, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int competitor_id;

		[ProtoMember(3, IsRequired = false, Name = "total_vote_num", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int total_vote_num;

		public MsgBeautyVoteResponse()
		{
			MsgId = 2536149825u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					competitor_id = reader.ReadInt32();
					break;
				case 3:
					// Only fields 1 to 3 are decoded; anything else ends up in extend.
					total_vote_num = reader.ReadInt32();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			if (competitor_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(competitor_id, writer);
			}
			if (total_vote_num != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(total_vote_num, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyAskVotesNoticeRequest")]
	public class MsgBeautyAskVotesNoticeRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[DefaultValue(0L)]
		[ProtoMember(1, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		public uint competitor_id;

		/// <summary>
		/// Length-delimited field 2; written only when it is not "".
		/// </summary>
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name = "context", DataFormat = DataFormat.Default)]
		public string context = "";

		public MsgBeautyAskVotesNoticeRequest()
		{
			MsgId = 371195400u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					competitor_id = reader.ReadUInt32();
					break;
				case 2:
					context = reader.ReadString();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// The unsigned varint field comes first, then the string, matching the field-number
			// order Read accepts in any sequence.
			if (competitor_id != 0u)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(competitor_id, writer);
			}
			if (context != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(context, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyAskVotesNoticeResponse")]
	public class MsgBeautyAskVotesNoticeResponse : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[DefaultValue(0)]
		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		public int result;

		public MsgBeautyAskVotesNoticeResponse()
		{
			MsgId = 1346209133u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					result = reader.ReadInt32();
				}
				else
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyCareRequest")]
	public class MsgBeautyCareRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		/// <summary>
		/// Signed here, unlike the uint competitor_id in the flower and vote requests.
		/// </summary>
		[ProtoMember(1, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int competitor_id;

		[ProtoMember(2, IsRequired = false, Name = "type", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int type;

		public MsgBeautyCareRequest()
		{
			// The id matches the one Register pairs with this type.
			MsgId = 1691568067u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					competitor_id = reader.ReadInt32();
					break;
				case 2:
					type = reader.ReadInt32();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (competitor_id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(competitor_id, writer);
			}
			if (type != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(type, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyCareResponse")]
	public class MsgBeautyCareResponse : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		[ProtoMember(1, IsRequired = false, Name = "result", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int result;

		[DefaultValue(0)]
		[ProtoMember(2, IsRequired = false, Name = "competitor_id", DataFormat = DataFormat.TwosComplement)]
		public int competitor_id;

		/// <summary>
		/// Carried as a plain int varint; like the other scalars it is omitted when 0.
		/// </summary>
		[ProtoMember(3, IsRequired = false, Name = "is_care", DataFormat = DataFormat.TwosComplement)]
		[DefaultValue(0)]
		public int is_care;

		public MsgBeautyCareResponse()
		{
			MsgId = 1559843564u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					competitor_id = reader.ReadInt32();
					break;
				case 3:
					is_care = reader.ReadInt32();
					break;
				default:
					{
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
					}
					break;
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (result != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(result, writer);
			}
			if (competitor_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(competitor_id, writer);
			}
			if (is_care != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(is_care, writer);
			}
		}
	}

	[Serializable]
	[ProtoContract(Name = "MsgBeautyUpdateRequest")]
	public class MsgBeautyUpdateRequest : ProtoBuf.Net.Msg
	{
		public LuaTable extend;

		/// <summary>
		/// Same repeated-string handling as MsgBeautySubmitRequest.picture_uid, but as field 1.
		/// </summary>
		[ProtoMember(1, Name = "picture_uid", DataFormat = DataFormat.Default)]
		public List<string> picture_uid = new List<string>();

		public MsgBeautyUpdateRequest()
		{
			MsgId = 2008855182u;
		}

		public override void Read(ProtoReader reader)
		{
			extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field == 1)
				{
					int pictureField = reader.FieldNumber;
					// Cleared at the start of each run of consecutive field-1 entries, so the list
					// holds only what was decoded in that run.
					picture_uid.Clear();
					do
					{
						picture_uid.Add(reader.ReadString());
					}
					while (reader.TryReadFieldHeader(pictureField));
				}
				else
				{
					LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (extend == null)
					{
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			// A null list writes nothing, and an empty list also writes no entries.
			if (picture_uid != null)
			{
				foreach (string picture in picture_uid)
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					ProtoWriter.WriteString(picture, writer);
				}
			}
		}
	}

	/// <summary>
	/// Copy and Merge have nothing to transfer because the request has no fields; extend is not
	/// copied.
	/// </summary>
	public class MsgBeautyApplyRequestHelper
	{
		public static void Copy(MsgBeautyApplyRequest dest, MsgBeautyApplyRequest src)
		{
		}

		public static void Merge(MsgBeautyApplyRequest dest, MsgBeautyApplyRequest src)
		{
		}
	}

	public class MsgBeautyApplyResponseHelper
	{
		/// <summary>
		/// Copy always overwrites result, even with 0, and does not touch extend.
		/// </summary>
		public static void Copy(MsgBeautyApplyResponse dest, MsgBeautyApplyResponse src)
		{
			dest.result = src.result;
		}

		/// <summary>
		/// Merge treats 0 as unset: merging a src with result 0 into a dest with result 5 leaves 5,
		/// while a src with result 3 sets it to 3.
		/// </summary>
		public static void Merge(MsgBeautyApplyResponse dest, MsgBeautyApplyResponse src)
		{
			if (src.result != 0)
			{
				dest.result = src.result;
			}
		}
	}
}
