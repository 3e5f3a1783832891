/*
 * Six record types that derive from Msg, each with its own hand-written protobuf encoding through
 * protobuf-net's ProtoReader and ProtoWriter. Read walks field headers until the stream ends,
 * stores each known field number in a typed field, and sends every other number to a Lua table.
 * That table is created on first need through LuaProtoUtility and keyed by the class's MsgId.
 * Write emits only non-zero numbers and non-empty strings, in ascending field-number order. All
 * classes share the Lua environment held by LuaManager.Instance, which Read touches only when an
 * unmapped field arrives.
 */
using System;
using ProtoBuf;
using ProtoBuf.Net;
using XLua;

namespace game_common.net_msg{
	/// <summary>
	/// Record with eight integer fields and one string, numbered 1 to 8 and then 10; Read and Write
	/// below do the actual encoding.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_double")]	
	public class tbllog_double : Msg{
		/// <summary>
		/// Collects fields whose numbers Read does not map. Read sets it to null at the start and
		/// creates it on the first unmapped field, so it stays null for a message that carries only
		/// known fields. Write never emits its contents, so extras received here do not survive a
		/// re-encode.
		/// </summary>
		public LuaTable extend;
		/// <summary>
		/// The field numbers and types in these attributes must agree with the case labels in Read
		/// and the headers in Write. Those methods use literal numbers, so changing an attribute
		/// alone does not change what they accept or emit.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "role_id_1", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 role_id_1;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "role_id_2", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 role_id_2;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "start_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 start_time;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "end_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 end_time;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "gains", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 gains;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = "happend_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 happend_time;
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = "log_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 log_time;
		/// <summary>
		/// Numbering jumps from 8 to 10, so a field 9 arriving on the wire matches no case in Read
		/// and is routed into extend.
		/// </summary>
		[ProtoBuf.ProtoMember(10, IsRequired = false, Name = "device", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string device = "";
		/// <summary>
		/// MsgId is fixed at construction, so every instance carries its type's identifier before
		/// Read runs. Read passes this value to both LuaProtoUtility calls.
		/// </summary>
		public tbllog_double(){
			MsgId = 2269437820;
		}
		/// <summary>
		/// Fills this instance from the reader. A known field that is absent from the stream keeps
		/// whatever value it held before the call. If a field number appears twice, the later value
		/// overwrites the earlier one, because each case simply assigns.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			// Clearing extend first stops a reused instance from carrying unmapped fields over
			// from a previous message.
			extend = null;
			int num;
			// ReadFieldHeader returns the next field number, or 0 once the message ends, which is
			// what stops the loop.
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				// The read call in each case must pair with the write call in Write: UInt32 with
				// WriteUInt32, Int32 with WriteInt32, string with WriteString.
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									role_id_1 = reader.ReadInt32();	break;
				case 3:									role_id_2 = reader.ReadInt32();	break;
				case 4:									start_time = reader.ReadInt32();	break;
				case 5:									end_time = reader.ReadInt32();	break;
				case 6:									gains = reader.ReadInt32();	break;
				case 7:									happend_time = reader.ReadInt32();	break;
				case 8:									log_time = reader.ReadInt32();	break;
				case 10:								device = reader.ReadString();	break;
				// Any unmapped number lands here. The Lua table is built once per Read and reused
				// for the rest of the fields in the same message.
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					// protobuf-net needs each field's value consumed before the next
					// ReadFieldHeader, and for unmapped numbers this call is the one given the
					// reader to do it.
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		/// <summary>
		/// Skipping zeros and empty strings means a field left at its default costs no bytes. For
		/// example, id = 5 becomes header byte 0x08 ((1 &lt;&lt; 3) | varint type 0) followed by
		/// 0x05, while id = 0 writes nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			// Int32 fields go out as plain varints. Thus 300 takes two bytes (0xAC 0x02), while a
			// negative value such as -1 is sign-extended to 64 bits and takes ten.
			if (role_id_1 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(role_id_1, writer);
			}
			if (role_id_2 != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(role_id_2, writer);
			}
			if (start_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(start_time, writer);
			}
			if (end_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(end_time, writer);
			}
			if (gains != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(gains, writer);
			}
			if (happend_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(happend_time, writer);
			}
			if (log_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(log_time, writer);
			}
			// Strings use wire type 2, length-delimited. For example, device = "pc" becomes 0x52
			// ((10 << 3) | 2), then length 0x02, then the UTF-8 bytes.
			if (device != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(device, writer);
			}
		}
	}

	/// <summary>
	/// Record with seven integer fields and one string, numbered 1 to 8 without a gap, so any
	/// number above 8 goes to extend.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_competition")]	
	public class tbllog_competition : Msg{
		public LuaTable extend;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "challenger_role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 challenger_role_id;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "receive_role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 receive_role_id;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "gains", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 gains;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "winner_role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 winner_role_id;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "happend_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 happend_time;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = "log_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 log_time;
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = "device", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string device = "";
		public tbllog_competition(){
			// Distinct per class. The Lua helpers receive it to tell this type's extra fields
			// apart from another type's.
			MsgId = 2782906034;
		}
		/// <summary>
		/// Same decoding loop as tbllog_double, with the same reset of extend. Fields absent from
		/// the stream keep their prior values.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									challenger_role_id = reader.ReadInt32();	break;
				case 3:									receive_role_id = reader.ReadInt32();	break;
				case 4:									gains = reader.ReadInt32();	break;
				case 5:									winner_role_id = reader.ReadInt32();	break;
				case 6:									happend_time = reader.ReadInt32();	break;
				case 7:									log_time = reader.ReadInt32();	break;
				case 8:									device = reader.ReadString();	break;
				// Created lazily, as in the other classes. A message with no unmapped fields never
				// touches LuaManager.Instance.
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		/// <summary>
		/// Emits fields 1 to 8 in ascending order, each only when non-zero or non-empty.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			if (challenger_role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(challenger_role_id, writer);
			}
			if (receive_role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(receive_role_id, writer);
			}
			if (gains != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(gains, writer);
			}
			if (winner_role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(winner_role_id, writer);
			}
			if (happend_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(happend_time, writer);
			}
			if (log_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(log_time, writer);
			}
			// Field 8 as a string gets header byte 0x42 ((8 << 3) | 2), followed by the length and
			// the text.
			if (device != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(device, writer);
			}
		}
	}

	/// <summary>
	/// Record with two role ids, an item id and count, two times and a device string, numbered 1 to
	/// 8.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_tnp")]	
	public class tbllog_tnp : Msg{
		public LuaTable extend;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "teacher_role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 teacher_role_id;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "pupil_role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 pupil_role_id;
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "use_item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 use_item_id;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "use_item_number", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 use_item_number;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "happend_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 happend_time;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = "log_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 log_time;
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = "device", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string device = "";
		public tbllog_tnp(){
			MsgId = 1291959295;
		}
		/// <summary>
		/// A field number repeated in the stream ends with its last value, since each case
		/// overwrites the field.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									teacher_role_id = reader.ReadInt32();	break;
				case 3:									pupil_role_id = reader.ReadInt32();	break;
				case 4:									use_item_id = reader.ReadInt32();	break;
				case 5:									use_item_number = reader.ReadInt32();	break;
				case 6:									happend_time = reader.ReadInt32();	break;
				case 7:									log_time = reader.ReadInt32();	break;
				case 8:									device = reader.ReadString();	break;
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		/// <summary>
		/// Same skip-on-default rule. After a round trip, a field written as 0 reads back as
		/// whatever the receiving instance already held, which is 0 for a fresh one.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			if (teacher_role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(teacher_role_id, writer);
			}
			if (pupil_role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(pupil_role_id, writer);
			}
			if (use_item_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(use_item_id, writer);
			}
			// A use_item_number of 0 is not written, so a count of zero cannot be told apart from
			// an unset count on the wire.
			if (use_item_number != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(use_item_number, writer);
			}
			if (happend_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(happend_time, writer);
			}
			if (log_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(log_time, writer);
			}
			if (device != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(device, writer);
			}
		}
	}

	/// <summary>
	/// Record with an unsigned role id, a role name, a log time, an order message and a device,
	/// numbered 1 to 6.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_use_gm_order")]	
	public class tbllog_use_gm_order : Msg{
		public LuaTable extend;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		/// <summary>
		/// Unlike the Int32 role ids in the other classes, this one is UInt32. A value such as
		/// 3000000000 encodes as a five-byte varint and reads back unchanged through ReadUInt32.
		/// </summary>
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "role_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 role_id;
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "role_name", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string role_name = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "log_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(Int32))]
		public Int32 log_time;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "order_msg", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string order_msg = "";
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "device", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string device = "";
		public tbllog_use_gm_order(){
			MsgId = 1566350234;
		}
		/// <summary>
		/// Fields 3, 5 and 6 are strings. A repeated string field keeps its last value, in the same
		/// way as the numbers.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									role_id = reader.ReadUInt32();	break;
				case 3:									role_name = reader.ReadString();	break;
				case 4:									log_time = reader.ReadInt32();	break;
				case 5:									order_msg = reader.ReadString();	break;
				case 6:									device = reader.ReadString();	break;
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			if (role_id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(role_id, writer);
			}
			// An empty role_name produces no bytes, so a receiver sees its own initial "" for it.
			if (role_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(role_name, writer);
			}
			if (log_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(log_time, writer);
			}
			// Field 5 gets header byte 0x2A ((5 << 3) | 2), followed by the length-prefixed text.
			if (order_msg != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(order_msg, writer);
			}
			if (device != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(device, writer);
			}
		}
	}

	/// <summary>
	/// Record made mostly of strings (fields 2 to 7) between an unsigned id and an unsigned log
	/// time.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_reserveInfo")]	
	public class tbllog_reserveInfo : Msg{
		public LuaTable extend;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "platform", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string platform = "";
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "channel", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string channel = "";
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "server", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string server = "";
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "phone", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string phone = "";
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "ip", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string ip = "";
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = "didtype", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string didtype = "";
		/// <summary>
		/// log_time is UInt32 here, while the other classes use Int32. Read and Write in this class
		/// use the matching unsigned calls.
		/// </summary>
		[ProtoBuf.ProtoMember(8, IsRequired = false, Name = "log_time", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 log_time;
		public tbllog_reserveInfo(){
			MsgId = 106346672;
		}
		/// <summary>
		/// Six of the eight cases read strings. Any field above 8 goes to the lazily built extend
		/// table.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									platform = reader.ReadString();	break;
				case 3:									channel = reader.ReadString();	break;
				case 4:									server = reader.ReadString();	break;
				case 5:									phone = reader.ReadString();	break;
				case 6:									ip = reader.ReadString();	break;
				case 7:									didtype = reader.ReadString();	break;
				case 8:									log_time = reader.ReadUInt32();	break;
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		/// <summary>
		/// A fresh instance, with zero numbers and empty strings, writes no bytes at all, because
		/// every field fails its test.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			if (platform != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(platform, writer);
			}
			if (channel != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(channel, writer);
			}
			if (server != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(server, writer);
			}
			if (phone != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(phone, writer);
			}
			if (ip != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(ip, writer);
			}
			if (didtype != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(didtype, writer);
			}
			if (log_time != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(log_time, writer);
			}
		}
	}

	/// <summary>
	/// Record with an id, platform and server strings, three unsigned times and a server name,
	/// numbered 1 to 7.
	/// </summary>
	[System.Serializable]
	[ProtoBuf.ProtoContract(Name = "tbllog_serverInfo")]	
	public class tbllog_serverInfo : Msg{
		public LuaTable extend;
		[ProtoBuf.ProtoMember(1, IsRequired = false, Name = "id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 id;
		[ProtoBuf.ProtoMember(2, IsRequired = false, Name = "platform", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string platform = "";
		[ProtoBuf.ProtoMember(3, IsRequired = false, Name = "server", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string server = "";
		/// <summary>
		/// The three time fields are UInt32 and are read and written with the unsigned calls, so
		/// values up to 4294967295 round-trip.
		/// </summary>
		[ProtoBuf.ProtoMember(4, IsRequired = false, Name = "begintime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 begintime;
		[ProtoBuf.ProtoMember(5, IsRequired = false, Name = "endtime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 endtime;
		[ProtoBuf.ProtoMember(6, IsRequired = false, Name = "opentime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		[System.ComponentModel.DefaultValue(default(UInt32))]
		public UInt32 opentime;
		[ProtoBuf.ProtoMember(7, IsRequired = false, Name = "servername", DataFormat = ProtoBuf.DataFormat.Default)]
		[System.ComponentModel.DefaultValue("")]
		public string servername = "";
		public tbllog_serverInfo(){
			MsgId = 394908755;
		}
		/// <summary>
		/// Fields 1, 4, 5 and 6 are unsigned varints, and 2, 3 and 7 are strings. Anything else is
		/// handed to LuaProtoUtility.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader){
			extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch(num){
				case 1:									id = reader.ReadUInt32();	break;
				case 2:									platform = reader.ReadString();	break;
				case 3:									server = reader.ReadString();	break;
				case 4:									begintime = reader.ReadUInt32();	break;
				case 5:									endtime = reader.ReadUInt32();	break;
				case 6:									opentime = reader.ReadUInt32();	break;
				case 7:									servername = reader.ReadString();	break;
				default:
					if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(LuaManager.Instance.LuaEnv.L, LuaManager.Instance.LuaEnv.translator, MsgId);
					LuaProtoUtility.ReadFieldItem(LuaManager.Instance.LuaEnv.L, reader, LuaManager.Instance.LuaEnv.translator, extend, MsgId, num);
					break;
				}
			}
		}
		/// <summary>
		/// Writes in field order 1 to 7 and skips zeros and empty strings, as in the other classes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer){
			if (id != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(id, writer);
			}
			if (platform != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(platform, writer);
			}
			if (server != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(server, writer);
			}
			if (begintime != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(begintime, writer);
			}
			if (endtime != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(endtime, writer);
			}
			if (opentime != 0)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(opentime, writer);
			}
			// Written last. servername = "a" gives 0x3A ((7 << 3) | 2), then 0x01, then the single
			// byte.
			if (servername != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(servername, writer);
			}
		}
	}
}
