/*
 * Hand-written protobuf encoding for a group of activity request and response messages, plus
 * static Copy and Merge helpers for other message and record types. Each message class sets its
 * MsgId in its constructor, decodes fields by number in Read, and encodes non-zero fields in
 * Write. Field numbers it does not recognise go into a per-message Lua table, created through the
 * shared Lua environment and keyed by MsgId. The helpers move values field by field. Copy
 * overwrites every field, while Merge takes only the non-zero values from the source.
 */
using ProtoBuf.Net;
using ProtoBuf;
using System;

namespace game_common.net_msg
{
	/// <summary>
	/// Response carrying one integer result. The later message classes follow the same layout,
	/// differing only in their fields and field numbers.
	/// </summary>
	[ProtoContract(Name = "MsgEnterNewYearBossDungeonResponse")]
	[Serializable]
	public class MsgEnterNewYearBossDungeonResponse : Msg 
	{ 
		/// <summary>
		/// MsgId must be set before Read runs, because the unknown-field path passes it to the Lua
		/// helpers when it creates and fills the extend table.
		/// </summary>
		public MsgEnterNewYearBossDungeonResponse ()
		{
			MsgId = 963526969;
		}
		/// <summary>
		/// The default of 0 matches Write, which skips a zero result, so an absent field and a zero
		/// value encode the same way.
		/// </summary>
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		/// <summary>
		/// Holds fields whose numbers Read does not handle. It stays null after a Read in which
		/// every field number was known, and Write never emits it.
		/// </summary>
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			// Clearing extend first means a reused instance does not carry unknown fields from an
			// earlier message. Typed fields are not reset, so any field missing from the stream
			// keeps its previous value.
			extend = null;
			int field = 0;
			// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends
			// the loop. Each positive value is a field number to dispatch.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						// The TwosComplement format is a plain varint, so negative results decode
						// correctly here, although each one takes ten bytes on the wire.
						result = reader.ReadInt32();
						break;
					}
					default:
					{
						// The Lua environment is looked up only on this path, so messages that
						// contain only known fields never touch LuaManager.
						var LuaEnv = LuaManager.Instance.LuaEnv;
						// The table is created lazily on the first unknown field, and later
						// unknown fields in the same Read add to that same table.
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						// ReadFieldItem is given the field number and reads that field's value
						// into extend. In protobuf-net each value must be read or skipped before
						// the next ReadFieldHeader, or the stream goes out of step.
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Only typed fields are encoded. Anything captured in extend during Read is not written
		/// back, so a read-then-write round trip drops unknown fields.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is left out entirely. For example, result = 0 produces an empty body, while
			// result = 3 produces a field-1 varint header followed by the byte 3.
			if(result != 0)
			{
			// The field number and wire type must match case 1 in Read and the ProtoMember
			// declaration. Otherwise the value ends up in extend on the receiving side.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}

	/// <summary>
	/// Request with an unsigned id at field 1 and an integer at field 2.
	/// </summary>
	[ProtoContract(Name = "MsgTakeNewYearBossAwardRequest")]
	[Serializable]
	public class MsgTakeNewYearBossAwardRequest : Msg 
	{ 
		public MsgTakeNewYearBossAwardRequest ()
		{
			MsgId = 1381700932;
		}
		[global::System.ComponentModel.DefaultValue(0L)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "iteruid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint iteruid;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "inter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int inter_id;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						// This is an unsigned read, matching the uint field and the WriteUInt32
						// call in Write.
						iteruid = reader.ReadUInt32();
						break;
					}
					case 2:
					{
						inter_id = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Each field is tested on its own. For example, iteruid = 0 and inter_id = 12 writes
			// only field 2, and a fresh reader leaves iteruid at 0.
			if(iteruid != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(iteruid, writer);
			}
			if(inter_id != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(inter_id, writer);
			}
		}
	}

	/// <summary>
	/// Response carrying result at field 1. Here iteruid and inter_id sit at fields 2 and 3, one
	/// higher than in the request, so the two messages cannot share decoding code.
	/// </summary>
	[ProtoContract(Name = "MsgTakeNewYearBossAwardResponse")]
	[Serializable]
	public class MsgTakeNewYearBossAwardResponse : Msg 
	{ 
		public MsgTakeNewYearBossAwardResponse ()
		{
			MsgId = 789826621;
		}
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result;
		[global::System.ComponentModel.DefaultValue(0L)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "iteruid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public uint iteruid;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "inter_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int inter_id;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			// The numbering follows the ProtoMember attributes: 1 is result, 2 is iteruid, 3 is
			// inter_id.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						result = reader.ReadInt32();
						break;
					}
					case 2:
					{
						iteruid = reader.ReadUInt32();
						break;
					}
					case 3:
					{
						inter_id = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Fields are written in ascending number order. Read does not depend on that order,
		/// because it dispatches on each header.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(result != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if(iteruid != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteUInt32(iteruid, writer);
			}
			if(inter_id != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(inter_id, writer);
			}
		}
	}

	/// <summary>
	/// Response with a single integer status at field 1, encoded the same way as result above.
	/// </summary>
	[ProtoContract(Name = "MsgShowNewYearBossRankResponse")]
	[Serializable]
	public class MsgShowNewYearBossRankResponse : Msg 
	{ 
		public MsgShowNewYearBossRankResponse ()
		{
			MsgId = 1009962747;
		}
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int status;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						status = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(status != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(status, writer);
			}
		}
	}

	/// <summary>
	/// Message with no fields of its own. Only its MsgId distinguishes it.
	/// </summary>
	[ProtoContract(Name = "MsgRequestLanternInfo")]
	[Serializable]
	public class MsgRequestLanternInfo : Msg 
	{ 
		public MsgRequestLanternInfo ()
		{
			MsgId = 1330011204;
		}
		public global::XLua.LuaTable extend;

		/// <summary>
		/// Read never calls ReadFieldHeader and never touches extend, so nothing from the body is
		/// consumed or stored.
		/// </summary>
		public override void Read (ProtoBuf.ProtoReader reader)
		{
		}

		/// <summary>
		/// Writes nothing, so the encoded body is empty.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}

	/// <summary>
	/// Response with four integers at fields 1 to 4. Each one is decoded by its own case and
	/// written only when non-zero.
	/// </summary>
	[ProtoContract(Name = "MsgResponseLanternInfo")]
	[Serializable]
	public class MsgResponseLanternInfo : Msg 
	{ 
		public MsgResponseLanternInfo ()
		{
			MsgId = 3967567253;
		}
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "open_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int open_type;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "start_times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int start_times;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int question_id;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			// For example, a stream holding field 3 = 2 and field 5 sets index to 2 and creates
			// extend for field 5. The other typed fields keep their prior values.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						open_type = reader.ReadInt32();
						break;
					}
					case 2:
					{
						start_times = reader.ReadInt32();
						break;
					}
					case 3:
					{
						index = reader.ReadInt32();
						break;
					}
					case 4:
					{
						question_id = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		/// <summary>
		/// A message whose four fields are all zero encodes to an empty body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(open_type != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(open_type, writer);
			}
			if(start_times != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(start_times, writer);
			}
			if(index != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if(question_id != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
		}
	}

	/// <summary>
	/// Request with three integer fields. Its field-1 and field-2 names match fields 3 and 4 of the
	/// lantern info response, but the numbers differ.
	/// </summary>
	[ProtoContract(Name = "MsgRequestLanternAnswer")]
	[Serializable]
	public class MsgRequestLanternAnswer : Msg 
	{ 
		public MsgRequestLanternAnswer ()
		{
			MsgId = 2284950173;
		}
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int index;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "question_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int question_id;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "answer_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int answer_index;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						index = reader.ReadInt32();
						break;
					}
					case 2:
					{
						question_id = reader.ReadInt32();
						break;
					}
					case 3:
					{
						answer_index = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Here index is field 1, whereas in the info response it is field 3. The numbers come
			// from this class's own ProtoMember attributes.
			if(index != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(index, writer);
			}
			if(question_id != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(question_id, writer);
			}
			if(answer_index != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(answer_index, writer);
			}
		}
	}

	/// <summary>
	/// Response with three integer fields. is_right is carried as an int, so any non-zero value is
	/// written and read back unchanged.
	/// </summary>
	[ProtoContract(Name = "MsgResponseLanternAnswer")]
	[Serializable]
	public class MsgResponseLanternAnswer : Msg 
	{ 
		public MsgResponseLanternAnswer ()
		{
			MsgId = 1954114873;
		}
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "answer_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int answer_index;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "is_right", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int is_right;
		[global::System.ComponentModel.DefaultValue(0)]
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "right_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int right_num;
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						answer_index = reader.ReadInt32();
						break;
					}
					case 2:
					{
						is_right = reader.ReadInt32();
						break;
					}
					case 3:
					{
						right_num = reader.ReadInt32();
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero values are skipped, so is_right = 0 does not appear on the wire, and a fresh
			// reader sees it as 0.
			if(answer_index != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(answer_index, writer);
			}
			if(is_right != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(is_right, writer);
			}
			if(right_num != 0)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(right_num, writer);
			}
		}
	}

	/// <summary>
	/// Response carrying a repeated list of GameActivityCross sub-messages at field 1.
	/// </summary>
	[ProtoContract(Name = "MsgResponseGameActivityCross")]
	[Serializable]
	public class MsgResponseGameActivityCross : Msg 
	{ 
		public MsgResponseGameActivityCross ()
		{
			MsgId = 2187579716;
		}
		/// <summary>
		/// The list is created with the instance, so Read can call Clear and Add without a null
		/// check.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name = "activitys", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<GameActivityCross> activitys = new global::System.Collections.Generic.List<GameActivityCross>();
		public global::XLua.LuaTable extend;

		public override void Read (ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int field = 0;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1:
					{
						// Despite its name, this holds the current field number.
						// TryReadFieldHeader uses it to keep consuming entries only while the next
						// header has that same number.
						global::System.Int32 _origPos_ = reader.FieldNumber;
						// The list is emptied at the start of each contiguous run of field 1. A
						// second run later in the same stream would therefore replace the entries
						// from the first run.
						activitys.Clear();
						do{
							// Each element is length-delimited. StartSubItem limits the reader to
							// that element's bytes, so info.Read's header loop stops at the
							// element's end instead of the message's.
							global::ProtoBuf.SubItemToken subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							var info = new GameActivityCross();
							info.Read(reader);
							activitys.Add(info);
							global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
						}while(reader.TryReadFieldHeader(_origPos_));
						break;
					}
					default:
					{
						var LuaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null){
							extend = LuaProtoUtility.CreateLuaTable(LuaEnv.L, LuaEnv.translator, MsgId);
						}
						
						LuaProtoUtility.ReadFieldItem(LuaEnv.L, reader, LuaEnv.translator, extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A null or empty list writes nothing, which a reader sees as an empty list.
			if (activitys != null)
			{
				foreach (var info in activitys)
				{
					// WireType.String is the length-delimited wire type, which the sub-item token
					// below requires.
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// The start and end calls bracket each element so its length prefix covers
					// exactly what info.Write produces.
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(info, writer);
					info.Write(writer);
					global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Copy assigns every field from src to dest. Merge assigns only the fields where src is
	/// non-zero, so a zero in src means "leave dest alone". The other helper classes below follow
	/// the same pattern.
	/// </summary>
	public class SActivityDropItemInfoHelper
	{
		public static void Copy(SActivityDropItemInfo dest, SActivityDropItemInfo src)
		{
			dest.item_id = src.item_id;
			dest.item_num = src.item_num;
			dest.is_bind = src.is_bind;
		}

		public static void Merge(SActivityDropItemInfo dest, SActivityDropItemInfo src)
		{
			// For example, if dest.item_num is 3, a src.item_num of 0 leaves it at 3 and a src
			// value of 7 sets it to 7. Merge therefore cannot reset a field to zero.
			if ((src.item_id != 0))
			{
				dest.item_id = src.item_id;
			}
			if ((src.item_num != 0))
			{
				dest.item_num = src.item_num;
			}
			if ((src.is_bind != 0))
			{
				dest.is_bind = src.is_bind;
			}
		}
	}

	public class GameActivityCrossHelper
	{
		public static void Copy(GameActivityCross dest, GameActivityCross src)
		{
			dest.activity_id = src.activity_id;
			dest.cross_day = src.cross_day;
		}

		public static void Merge(GameActivityCross dest, GameActivityCross src)
		{
			if ((src.activity_id != 0))
			{
				dest.activity_id = src.activity_id;
			}
			if ((src.cross_day != 0))
			{
				dest.cross_day = src.cross_day;
			}
		}
	}

	public class MsgRequestActivityGetWeeklyDoubleValueHelper
	{
		public static void Copy(MsgRequestActivityGetWeeklyDoubleValue dest, MsgRequestActivityGetWeeklyDoubleValue src)
		{
			dest.gettype = src.gettype;
		}

		public static void Merge(MsgRequestActivityGetWeeklyDoubleValue dest, MsgRequestActivityGetWeeklyDoubleValue src)
		{
			if ((src.gettype != 0))
			{
				dest.gettype = src.gettype;
			}
		}
	}

	public class MsgResponseActivityNoticeGetWeeklyDoubleValueHelper
	{
		public static void Copy(MsgResponseActivityNoticeGetWeeklyDoubleValue dest, MsgResponseActivityNoticeGetWeeklyDoubleValue src)
		{
			dest.playerid = src.playerid;
		}

		public static void Merge(MsgResponseActivityNoticeGetWeeklyDoubleValue dest, MsgResponseActivityNoticeGetWeeklyDoubleValue src)
		{
			if ((src.playerid != 0))
			{
				dest.playerid = src.playerid;
			}
		}
	}

	/// <summary>
	/// The message types handled here have no copied fields, so Copy and Merge both do nothing. The
	/// same holds for the other empty helper pairs below.
	/// </summary>
	public class MsgRequestOnLineAwardInfoHelper
	{
		public static void Copy(MsgRequestOnLineAwardInfo dest, MsgRequestOnLineAwardInfo src)
		{
		}

		public static void Merge(MsgRequestOnLineAwardInfo dest, MsgRequestOnLineAwardInfo src)
		{
		}
	}

	public class MsgResponseOnLineAwardInfoHelper
	{
		public static void Copy(MsgResponseOnLineAwardInfo dest, MsgResponseOnLineAwardInfo src)
		{
			dest.sum_online_time = src.sum_online_time;
			dest.gained_time = src.gained_time;
		}

		public static void Merge(MsgResponseOnLineAwardInfo dest, MsgResponseOnLineAwardInfo src)
		{
			if ((src.sum_online_time != 0))
			{
				dest.sum_online_time = src.sum_online_time;
			}
			if ((src.gained_time != 0))
			{
				dest.gained_time = src.gained_time;
			}
		}
	}

	public class MsgRequestGetOnLineAwardHelper
	{
		public static void Copy(MsgRequestGetOnLineAward dest, MsgRequestGetOnLineAward src)
		{
			dest.online_rewardid = src.online_rewardid;
		}

		public static void Merge(MsgRequestGetOnLineAward dest, MsgRequestGetOnLineAward src)
		{
			if ((src.online_rewardid != 0))
			{
				dest.online_rewardid = src.online_rewardid;
			}
		}
	}

	public class MsgResponseGetOnLineAwardHelper
	{
		public static void Copy(MsgResponseGetOnLineAward dest, MsgResponseGetOnLineAward src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgResponseGetOnLineAward dest, MsgResponseGetOnLineAward src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
		}
	}

	public class MsgRequestNewYearInfoHelper
	{
		public static void Copy(MsgRequestNewYearInfo dest, MsgRequestNewYearInfo src)
		{
		}

		public static void Merge(MsgRequestNewYearInfo dest, MsgRequestNewYearInfo src)
		{
		}
	}

	public class MsgResponseNewYearInfoHelper
	{
		public static void Copy(MsgResponseNewYearInfo dest, MsgResponseNewYearInfo src)
		{
			dest.get_award_times = src.get_award_times;
			dest.exchange_normal = src.exchange_normal;
			dest.exchange_high = src.exchange_high;
		}

		public static void Merge(MsgResponseNewYearInfo dest, MsgResponseNewYearInfo src)
		{
			if ((src.get_award_times != 0))
			{
				dest.get_award_times = src.get_award_times;
			}
			if ((src.exchange_normal != 0))
			{
				dest.exchange_normal = src.exchange_normal;
			}
			if ((src.exchange_high != 0))
			{
				dest.exchange_high = src.exchange_high;
			}
		}
	}

	public class MsgRequestEnterSecretAreaPrepareSceneHelper
	{
		public static void Copy(MsgRequestEnterSecretAreaPrepareScene dest, MsgRequestEnterSecretAreaPrepareScene src)
		{
		}

		public static void Merge(MsgRequestEnterSecretAreaPrepareScene dest, MsgRequestEnterSecretAreaPrepareScene src)
		{
		}
	}

	public class MsgResponseEnterSecretAreaPrepareSceneHelper
	{
		public static void Copy(MsgResponseEnterSecretAreaPrepareScene dest, MsgResponseEnterSecretAreaPrepareScene src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgResponseEnterSecretAreaPrepareScene dest, MsgResponseEnterSecretAreaPrepareScene src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
		}
	}

	public class MsgRequestEnterSecretAreaFightSceneHelper
	{
		public static void Copy(MsgRequestEnterSecretAreaFightScene dest, MsgRequestEnterSecretAreaFightScene src)
		{
			dest.type = src.type;
		}

		public static void Merge(MsgRequestEnterSecretAreaFightScene dest, MsgRequestEnterSecretAreaFightScene src)
		{
			if ((src.type != 0))
			{
				dest.type = src.type;
			}
		}
	}

	public class MsgResponseEnterSecretAreaFightSceneHelper
	{
		public static void Copy(MsgResponseEnterSecretAreaFightScene dest, MsgResponseEnterSecretAreaFightScene src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgResponseEnterSecretAreaFightScene dest, MsgResponseEnterSecretAreaFightScene src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
		}
	}

	public class MsgReqestFightSecretArenaEnemyHelper
	{
		public static void Copy(MsgReqestFightSecretArenaEnemy dest, MsgReqestFightSecretArenaEnemy src)
		{
			dest.monster_uid = src.monster_uid;
		}

		public static void Merge(MsgReqestFightSecretArenaEnemy dest, MsgReqestFightSecretArenaEnemy src)
		{
			if ((src.monster_uid != 0))
			{
				dest.monster_uid = src.monster_uid;
			}
		}
	}

	public class MsgResponseFightSecretArenaEnemyHelper
	{
		public static void Copy(MsgResponseFightSecretArenaEnemy dest, MsgResponseFightSecretArenaEnemy src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgResponseFightSecretArenaEnemy dest, MsgResponseFightSecretArenaEnemy src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
		}
	}

	public class MsgRequestOpenSecretAreaBoxHelper
	{
		public static void Copy(MsgRequestOpenSecretAreaBox dest, MsgRequestOpenSecretAreaBox src)
		{
			dest.inter_uid = src.inter_uid;
		}

		public static void Merge(MsgRequestOpenSecretAreaBox dest, MsgRequestOpenSecretAreaBox src)
		{
			if ((src.inter_uid != 0))
			{
				dest.inter_uid = src.inter_uid;
			}
		}
	}

	public class MsgResponseOpenSecretAreaBoxHelper
	{
		public static void Copy(MsgResponseOpenSecretAreaBox dest, MsgResponseOpenSecretAreaBox src)
		{
			dest.result = src.result;
		}

		public static void Merge(MsgResponseOpenSecretAreaBox dest, MsgResponseOpenSecretAreaBox src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
		}
	}

	public class MsgRequestRollDiceHelper
	{
		public static void Copy(MsgRequestRollDice dest, MsgRequestRollDice src)
		{
		}

		public static void Merge(MsgRequestRollDice dest, MsgRequestRollDice src)
		{
		}
	}

	public class MsgResponseRollDiceHelper
	{
		public static void Copy(MsgResponseRollDice dest, MsgResponseRollDice src)
		{
			dest.result = src.result;
			dest.dice_num = src.dice_num;
		}

		public static void Merge(MsgResponseRollDice dest, MsgResponseRollDice src)
		{
			if ((src.result != 0))
			{
				dest.result = src.result;
			}
			if ((src.dice_num != 0))
			{
				dest.dice_num = src.dice_num;
			}
		}
	}

	public class MsgBroadcastRollDiceHelper
	{
		public static void Copy(MsgBroadcastRollDice dest, MsgBroadcastRollDice src)
		{
			dest.player_id = src.player_id;
			dest.dice_num = src.dice_num;
			// Clearing first makes dest's list equal to src's list, rather than appending to it.
			dest.drop_item_list.Clear();
			foreach (var item_sr in src.drop_item_list)
			{
				// Each element is copied into a new instance, so later changes to src's items do
				// not affect dest.
				var item_dst = new SActivityDropItemInfo();
				SActivityDropItemInfoHelper.Copy(item_dst, item_sr);
				dest.drop_item_list.Add(item_dst);
			}
		}

		public static void Merge(MsgBroadcastRollDice dest, MsgBroadcastRollDice src)
		{
			if ((src.player_id != 0))
			{
				dest.player_id = src.player_id;
			}
			if ((src.dice_num != 0))
			{
				dest.dice_num = src.dice_num;
			}
			// Unlike the scalar fields above, the list is replaced outright even in Merge. An
			// empty src list leaves dest with an empty list.
			dest.drop_item_list.Clear();
			foreach (var item_sr in src.drop_item_list)
			{
				var item_dst = new SActivityDropItemInfo();
				SActivityDropItemInfoHelper.Copy(item_dst, item_sr);
				dest.drop_item_list.Add(item_dst);
			}
		}
	}

	/// <summary>
	/// Copies four numeric team fields. Merge keeps dest's values wherever src holds 0.
	/// </summary>
	public class SecretAreaTeamInfoHelper
	{
		public static void Copy(SecretAreaTeamInfo dest, SecretAreaTeamInfo src)
		{
			dest.team_id = src.team_id;
			dest.gold_key_num = src.gold_key_num;
			dest.silver_key_num = src.silver_key_num;
			dest.copper_key_num = src.copper_key_num;
		}

		public static void Merge(SecretAreaTeamInfo dest, SecretAreaTeamInfo src)
		{
			if ((src.team_id != 0))
			{
				dest.team_id = src.team_id;
			}
			if ((src.gold_key_num != 0))
			{
				dest.gold_key_num = src.gold_key_num;
			}
			if ((src.silver_key_num != 0))
			{
				dest.silver_key_num = src.silver_key_num;
			}
			if ((src.copper_key_num != 0))
			{
				dest.copper_key_num = src.copper_key_num;
			}
		}
	}

	/// <summary>
	/// Same team fields as SecretAreaTeamInfo, plus op_type. Merge applies the same non-zero rule
	/// to each of the five fields.
	/// </summary>
	public class MsgBroadcastSecretAreaTeamKeyHelper
	{
		public static void Copy(MsgBroadcastSecretAreaTeamKey dest, MsgBroadcastSecretAreaTeamKey src)
		{
			dest.team_id = src.team_id;
			dest.gold_key_num = src.gold_key_num;
			dest.silver_key_num = src.silver_key_num;
			dest.copper_key_num = src.copper_key_num;
			dest.op_type = src.op_type;
		}

		public static void Merge(MsgBroadcastSecretAreaTeamKey dest, MsgBroadcastSecretAreaTeamKey src)
		{
			if ((src.team_id != 0))
			{
				dest.team_id = src.team_id;
			}
			if ((src.gold_key_num != 0))
			{
				dest.gold_key_num = src.gold_key_num;
			}
			if ((src.silver_key_num != 0))
			{
				dest.silver_key_num = src.silver_key_num;
			}
			if ((src.copper_key_num != 0))
			{
				dest.copper_key_num = src.copper_key_num;
			}
			if ((src.op_type != 0))
			{
				dest.op_type = src.op_type;
			}
		}
	}
}
