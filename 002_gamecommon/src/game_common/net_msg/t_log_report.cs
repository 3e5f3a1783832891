/*
 * Serializes and deserializes four protobuf message types, each a class of public fields tagged
 * with field numbers plus its own Read and Write over protobuf-net's ProtoReader and ProtoWriter.
 * Read loops over field headers, stores each known field number into its typed field, and passes
 * any other field number to LuaProtoUtility together with a Lua table that it keeps in extend.
 * Write emits only the fields whose value differs from 0 or the empty string, in ascending field
 * number, and never emits extend. Each constructor sets a fixed MsgId on the inherited
 * ProtoBuf.Net.Msg state.
 */
using System;
using System.Net.Sockets;
using System.ComponentModel;
using ProtoBuf.Net;
using XLua;
using ProtoBuf;

namespace game_common.net_msg {
	/// <summary>
	/// Message with eighteen numbered fields whose names describe a report between two parties,
	/// with its attachments and times; the ProtoMember numbers here must stay in step with the case
	/// labels in Read and the headers in Write.
	/// </summary>
	[ProtoBuf.ProtoContract(Name=@"t_log_report")]
	[Serializable]
	public class t_log_report : ProtoBuf.Net.Msg {
		/// <summary>
		/// Holds the values of field numbers this class does not declare, as read through
		/// LuaProtoUtility; it stays null when the stream has none and is rebuilt on each Read.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Unsigned, so Read uses ReadUInt32 and Write uses WriteUInt32; changing the type means
		/// changing both calls as well as this attribute.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)0)]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string server = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform = "";
		
		/// <summary>
		/// Signed int32 varint: under TwosComplement a negative value such as -1 is sign-extended
		/// and takes ten bytes on the wire, while a small positive value such as 5 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"report_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int report_id;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"report_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string report_name = "";
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"report_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string report_account = "";
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"be_report_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int be_report_id;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"be_report_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string be_report_name = "";
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"be_report_account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string be_report_account = "";
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"report_sys_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int report_sys_type;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"sys_uid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sys_uid = "";
		
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"report_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int report_type;
		
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"add_describe", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string add_describe = "";
		
		/// <summary>
		/// The three proof strings are independent fields 14 to 16, and each one is skipped on
		/// write when it is empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"proof", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string proof = "";
		
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"proof2", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string proof2 = "";
		
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"proof3", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string proof3 = "";
		
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"report_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int report_time;
		
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int log_time;
		
	/// <summary>
	/// MsgId is inherited from Msg and set here so every new instance carries this type's fixed
	/// identifier before it is read or written.
	/// </summary>
	public t_log_report() {
		// Keep this number unchanged, because it is the only value in this class that tells one
		// message type from another through Msg.
		this.MsgId = 389791932;
	}
			
              /// <summary>
              /// Decodes fields until the reader reports no further header, assigning each known
              /// number to its field; fields absent from the stream keep the values the instance
              /// already held, because only extend is reset here.
              /// </summary>
              public override void Read(ProtoReader reader)
              {
                  // Clears leftovers from an earlier Read so that unknown fields from one message
                  // cannot carry over into the next decode of a reused instance.
                  extend = null;
                  while (true)
                  {
                      int fieldNum = reader.ReadFieldHeader();
                      // A header number of zero or less ends the message; no field in this class
                      // uses such a number, so the check cannot hide real data.
                      if (fieldNum <= 0)
                          return;
                      switch (fieldNum)
                      {
					case 1:
					id = reader.ReadUInt32();
					break;
					case 2:
					server = reader.ReadString();
					break;
					case 3:
					platform = reader.ReadString();
					break;
					case 4:
					report_id = reader.ReadInt32();
					break;
					case 5:
					report_name = reader.ReadString();
					break;
					case 6:
					report_account = reader.ReadString();
					break;
					case 7:
					be_report_id = reader.ReadInt32();
					break;
					case 8:
					be_report_name = reader.ReadString();
					break;
					case 9:
					be_report_account = reader.ReadString();
					break;
					case 10:
					report_sys_type = reader.ReadInt32();
					break;
					case 11:
					sys_uid = reader.ReadString();
					break;
					case 12:
					report_type = reader.ReadInt32();
					break;
					case 13:
					add_describe = reader.ReadString();
					break;
					case 14:
					proof = reader.ReadString();
					break;
					case 15:
					proof2 = reader.ReadString();
					break;
					case 16:
					proof3 = reader.ReadString();
					break;
					case 17:
					report_time = reader.ReadInt32();
					break;
					case 18:
					log_time = reader.ReadInt32();
					// Any field number not matched above falls through to here, for example field
					// 19 sent by a newer schema, and is handed to Lua instead of being dropped.
					break;                        default:
                              var luaEnv = LuaManager.Instance.LuaEnv;
                              // The table is created lazily on the first unknown field, so
                              // messages without extra fields leave extend null and allocate
                              // nothing in Lua.
                              if (extend == null)
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                              // Passes the same table on each call, so every unknown field within
                              // one message accumulates into the same extend, keyed by this
                              // class's MsgId.
                              LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
                                  MsgId, fieldNum);
                              break;
                      }
                  }
              }	
		
		/// <summary>
		/// Writes each field only when it is non-default, which makes 0 and "" indistinguishable
		/// from absent; a reader then leaves them at the initial values the field initializers
		/// give.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Example: an id of 0 writes nothing, while an id of 7 writes the header for field 1
			// as a varint and then the value 7.
			if (this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			// String fields are compared against the empty string, so "" is omitted while any
			// other text, even a single space, is written as a length-prefixed string.
			if (this.server != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.server, writer);
			}
			if (this.platform != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.platform, writer);
			}
			// Every signed int field uses WireType.Variant with WriteInt32, which matches
			// ReadInt32 in Read; a different wire type here would not decode as the same field
			// type.
			if (this.report_id != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.report_id, writer);
			}
			if (this.report_name != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(this.report_name, writer);
			}
			if (this.report_account != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.report_account, writer);
			}
			if (this.be_report_id != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.be_report_id, writer);
			}
			if (this.be_report_name != "")
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				ProtoWriter.WriteString(this.be_report_name, writer);
			}
			if (this.be_report_account != "")
			{
				ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
				ProtoWriter.WriteString(this.be_report_account, writer);
			}
			if (this.report_sys_type != 0)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.report_sys_type, writer);
			}
			if (this.sys_uid != "")
			{
				ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
				ProtoWriter.WriteString(this.sys_uid, writer);
			}
			if (this.report_type != 0)
			{
				ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.report_type, writer);
			}
			if (this.add_describe != "")
			{
				ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
				ProtoWriter.WriteString(this.add_describe, writer);
			}
			if (this.proof != "")
			{
				ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
				ProtoWriter.WriteString(this.proof, writer);
			}
			if (this.proof2 != "")
			{
				ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
				ProtoWriter.WriteString(this.proof2, writer);
			}
			if (this.proof3 != "")
			{
				ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
				ProtoWriter.WriteString(this.proof3, writer);
			}
			if (this.report_time != 0)
			{
				ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.report_time, writer);
			}
			if (this.log_time != 0)
			{
				ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.log_time, writer);
			}
		}
	}


	/// <summary>
	/// Message with eleven numbered fields whose names describe an automatic ban entry for one
	/// player, built on the same read and write pattern as t_log_report.
	/// </summary>
	[ProtoBuf.ProtoContract(Name=@"tbllog_auto_ban")]
	[Serializable]
	public class tbllog_auto_ban : ProtoBuf.Net.Msg {
		/// <summary>
		/// As in the other classes, this collects only the field numbers that Read does not match
		/// and is never written back out.
		/// </summary>
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)0)]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"server", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string server = "";
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform = "";
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int player_id;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name = "";
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account = "";
		
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sys_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int sys_type;
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"op_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int op_type;
		
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"reason_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int reason_type;
		
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"report_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int report_time;
		
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int log_time;
		
	/// <summary>
	/// Sets this type's fixed MsgId so it is distinguished from the other three message classes.
	/// </summary>
	public tbllog_auto_ban() {
		this.MsgId = 1568727431;
	}
			
              /// <summary>
              /// Fields 1 to 11 map one to one onto the members above; any other number is routed
              /// to extend.
              /// </summary>
              public override void Read(ProtoReader reader)
              {
                  // Reset so that extend reflects only the unknown fields of the message now being
                  // decoded.
                  extend = null;
                  while (true)
                  {
                      int fieldNum = reader.ReadFieldHeader();
                      if (fieldNum <= 0)
                          return;
                      switch (fieldNum)
                      {
					case 1:
					id = reader.ReadUInt32();
					break;
					case 2:
					server = reader.ReadString();
					break;
					case 3:
					platform = reader.ReadString();
					break;
					case 4:
					player_id = reader.ReadInt32();
					break;
					case 5:
					name = reader.ReadString();
					break;
					case 6:
					account = reader.ReadString();
					break;
					case 7:
					sys_type = reader.ReadInt32();
					break;
					case 8:
					op_type = reader.ReadInt32();
					break;
					case 9:
					reason_type = reader.ReadInt32();
					break;
					case 10:
					report_time = reader.ReadInt32();
					break;
					case 11:
					log_time = reader.ReadInt32();
					// Unknown field numbers, 12 and above or any gap, go to the Lua table instead
					// of raising an error.
					break;                        default:
                              var luaEnv = LuaManager.Instance.LuaEnv;
                              if (extend == null)
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                              LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
                                  MsgId, fieldNum);
                              break;
                      }
                  }
              }	
		
		/// <summary>
		/// Field numbers in the headers must match both the case labels in Read and the ProtoMember
		/// attributes, or a message written here would be read into the wrong members.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero-valued ints, including the times and type codes, are omitted, so a reader
			// cannot tell 0 from a value never set.
			if (this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			if (this.server != "")
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(this.server, writer);
			}
			if (this.platform != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.platform, writer);
			}
			if (this.player_id != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.player_id, writer);
			}
			if (this.name != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(this.name, writer);
			}
			if (this.account != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.account, writer);
			}
			if (this.sys_type != 0)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.sys_type, writer);
			}
			if (this.op_type != 0)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.op_type, writer);
			}
			if (this.reason_type != 0)
			{
				ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.reason_type, writer);
			}
			if (this.report_time != 0)
			{
				ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.report_time, writer);
			}
			if (this.log_time != 0)
			{
				ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.log_time, writer);
			}
		}
	}


	/// <summary>
	/// Small message pairing an unsigned id with a signed type number and its text name.
	/// </summary>
	[ProtoBuf.ProtoContract(Name=@"report_sys_type_define")]
	[Serializable]
	public class report_sys_type_define : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((uint)0)]
		public uint id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"type_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int type_id;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string type_name = "";
		
	public report_sys_type_define() {
		this.MsgId = 748235163;
	}
			
              /// <summary>
              /// Decodes the three known fields and sends any other field number to extend through
              /// LuaProtoUtility.
              /// </summary>
              public override void Read(ProtoReader reader)
              {
                  // Cleared first so that a reused instance does not keep a previous message's
                  // extra fields.
                  extend = null;
                  while (true)
                  {
                      int fieldNum = reader.ReadFieldHeader();
                      if (fieldNum <= 0)
                          return;
                      switch (fieldNum)
                      {
					case 1:
					id = reader.ReadUInt32();
					break;
					case 2:
					type_id = reader.ReadInt32();
					break;
					case 3:
					type_name = reader.ReadString();
					break;                        default:
                              var luaEnv = LuaManager.Instance.LuaEnv;
                              if (extend == null)
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                              LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
                                  MsgId, fieldNum);
                              break;
                      }
                  }
              }	
		
		/// <summary>
		/// An instance with id 0, type_id 0 and an empty type_name writes no bytes at all, and
		/// decoding that produces an object whose fields are left unassigned.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteUInt32(this.id, writer);
			}
			if (this.type_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.type_id, writer);
			}
			if (this.type_name != "")
			{
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(this.type_name, writer);
			}
		}
	}


	/// <summary>
	/// Item record with four int fields and two strings; unlike the other three classes, its id is
	/// a signed int.
	/// </summary>
	[ProtoBuf.ProtoContract(Name=@"dict_item")]
	[Serializable]
	public class dict_item : ProtoBuf.Net.Msg {
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Signed here, so Read uses ReadInt32 and Write uses WriteInt32 for field 1, whereas the
		/// other classes read it with ReadUInt32.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int id;
		
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int item_id;
		
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int quality;
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"level_rep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue((int)0)]
		public int level_rep;
		
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"quality_space", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string quality_space = "";
		
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string item_name = "";
		
	/// <summary>
	/// Sets this class's fixed MsgId; the same value is also passed to LuaProtoUtility when unknown
	/// fields are read.
	/// </summary>
	public dict_item() {
		this.MsgId = 3957419280;
	}
			
              /// <summary>
              /// Same loop as the other classes: known numbers 1 to 6 go to typed fields and the
              /// header loop ends at a number of zero or less.
              /// </summary>
              public override void Read(ProtoReader reader)
              {
                  extend = null;
                  while (true)
                  {
                      int fieldNum = reader.ReadFieldHeader();
                      if (fieldNum <= 0)
                          return;
                      switch (fieldNum)
                      {
					case 1:
					id = reader.ReadInt32();
					break;
					case 2:
					item_id = reader.ReadInt32();
					break;
					case 3:
					quality = reader.ReadInt32();
					break;
					case 4:
					level_rep = reader.ReadInt32();
					break;
					case 5:
					quality_space = reader.ReadString();
					break;
					case 6:
					item_name = reader.ReadString();
					// Any field outside 1 to 6 is handed to the Lua side along with this message's
					// MsgId and the field number.
					break;                        default:
                              var luaEnv = LuaManager.Instance.LuaEnv;
                              if (extend == null)
                          extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                              LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
                                  MsgId, fieldNum);
                              break;
                      }
                  }
              }	
		
		/// <summary>
		/// Emits only the non-default members in ascending field order; extend is not written, so
		/// unknown fields received on Read are not passed on when the object is written again.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if (this.id != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.id, writer);
			}
			if (this.item_id != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.item_id, writer);
			}
			if (this.quality != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.quality, writer);
			}
			if (this.level_rep != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(this.level_rep, writer);
			}
			// Both string fields are skipped when empty, so an item whose quality_space and
			// item_name are both "" writes only its non-zero int fields.
			if (this.quality_space != "")
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(this.quality_space, writer);
			}
			if (this.item_name != "")
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(this.item_name, writer);
			}
		}
	}
}
