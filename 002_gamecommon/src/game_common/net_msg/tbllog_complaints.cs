/*
 * Holds one tbllog_complaints record as a protobuf message with twenty-eight fields on tags 1
 * through 28. Hand-written Read and Write methods carry it to and from the protobuf wire format.
 * Read switches on each incoming tag to set the matching field. Unrecognised tags go to the Lua
 * side and are gathered into extend. Write walks the tags in ascending order and emits only the
 * fields that are not zero or "". The declaration order, integers first and then strings, plays no
 * part in the wire layout.
 */
namespace game_common.net_msg
{
	/// <summary>
	/// The tag numbers in the ProtoMember attributes are repeated by hand in Read's switch and
	/// Write's blocks. Adding or renumbering a field therefore means editing all three places
	/// together, or the two directions stop agreeing.
	/// </summary>
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"tbllog_complaints")]
	public class tbllog_complaints : ProtoBuf.Net.Msg {
		/// <summary>
		/// Collects values of tags above 28, or of any tag with no case, from the most recent Read.
		/// It stays null if none arrived, and Write does not emit it.
		/// </summary>
		public XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		/// <summary>
		/// Here role_id is a signed int read with ReadInt32, unlike the unsigned role_id in
		/// tbllog_box and tbllog_weal. A value above int.MaxValue cannot be held in this message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"complaint_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int complaint_id;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int role_id;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"complaint_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int complaint_type;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"complaint_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int complaint_time;
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"internal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int internal_id;
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reply_cnts", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int reply_cnts;
		/// <summary>
		/// Tags 16 and above need a two-byte header on the wire, because (tag &lt;&lt; 3) then
		/// reaches 128 or more.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"pay_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int pay_amount;
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"qq_acount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int qq_acount;
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_level;
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"evaluate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int evaluate;
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"sync_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int sync_number;
		[global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"last_reply_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_reply_time;
		[global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"is_spam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_spam;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"spam_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int spam_time;
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time;
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time;
		/// <summary>
		/// Strings start as "" rather than null, so Write's inequality checks leave them out of an
		/// untouched message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string role_name = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"game_abbrv", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string game_abbrv = "";
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"sid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string sid = "";
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"complaint_title", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string complaint_title = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"complaint_content", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string complaint_content = "";
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string user_ip = "";
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"agent", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string agent = "";
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"spam_reporter", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string spam_reporter = "";
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name = "";
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";
		public tbllog_complaints()
		{
			// Read hands this MsgId to both Lua helper calls for any unknown tag.
			this.MsgId = 2949314208u;
		}
		
		/// <summary>
		/// Decodes one message body tag by tag until ReadFieldHeader returns zero or less. extend
		/// is cleared first, but the twenty-eight fields are not. Reusing an instance therefore
		/// keeps old values for every tag missing from the new data.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldId = 0;
			// Tags may arrive in any order and may repeat. A repeated tag just overwrites the
			// field, so complaint_time sent as 10 and then 20 ends as 20.
			while((fieldId = reader.ReadFieldHeader())>0)
			{
				switch (fieldId)
				{
					case 1:
						 this.id = reader.ReadUInt32();
						break;
					case 2:
						 this.platform = reader.ReadString();
						break;
					case 3:
						 this.complaint_id = reader.ReadInt32();
						break;
					case 4:
						 this.role_id = reader.ReadInt32();
						break;
					case 5:
						 this.role_name = reader.ReadString();
						break;
					case 6:
						 this.game_abbrv = reader.ReadString();
						break;
					case 7:
						 this.sid = reader.ReadString();
						break;
					case 8:
						 this.complaint_type = reader.ReadInt32();
						break;
					case 9:
						 this.complaint_title = reader.ReadString();
						break;
					case 10:
						 this.complaint_content = reader.ReadString();
						break;
					case 11:
						 this.complaint_time = reader.ReadInt32();
						break;
					case 12:
						 this.internal_id = reader.ReadInt32();
						break;
					case 13:
						 this.reply_cnts = reader.ReadInt32();
						break;
					case 14:
						 this.user_ip = reader.ReadString();
						break;
					case 15:
						 this.agent = reader.ReadString();
						break;
					case 16:
						 this.pay_amount = reader.ReadInt32();
						break;
					case 17:
						 this.qq_acount = reader.ReadInt32();
						break;
					case 18:
						 this.dim_level = reader.ReadInt32();
						break;
					case 19:
						 this.evaluate = reader.ReadInt32();
						break;
					case 20:
						 this.sync_number = reader.ReadInt32();
						break;
					case 21:
						 this.last_reply_time = reader.ReadInt32();
						break;
					case 22:
						 this.is_spam = reader.ReadInt32();
						break;
					case 23:
						 this.spam_reporter = reader.ReadString();
						break;
					case 24:
						 this.spam_time = reader.ReadInt32();
						break;
					case 25:
						 this.happend_time = reader.ReadInt32();
						break;
					case 26:
						 this.log_time = reader.ReadInt32();
						break;
					case 27:
						 this.account_name = reader.ReadString();
						break;
					case 28:
						 this.device = reader.ReadString();
						break;
					// Any tag without a case, for example 29, is read by
					// LuaProtoUtility.ReadFieldItem into extend using the global LuaManager
					// environment. Decoding such a tag needs that environment to exist.
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							// The table is built only when the first unknown tag appears, so
							// messages without one leave extend null.
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L,reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes a header and value for each non-default field in ascending tag order, 1 to 28. An
		/// instance with every field at zero or "" produces an empty body.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A zero id is left out, matching DefaultValue. For id = 1 the bytes are 0x08 then
			// 0x01.
			if (this.id != default(uint)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}
			// Strings use the length-delimited wire type. platform = "abc" becomes header 0x12 ((2
			// << 3) | 2), length 0x03, then the three bytes.
			if (this.platform != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}
			if (this.complaint_id != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.complaint_id, writer);
			}
			// With TwosComplement, signed ints are plain varints. role_id = -1 takes ten bytes
			// after its header 0x20, while role_id = 7 takes one.
			if (this.role_id != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.role_id, writer);
			}
			if (this.role_name != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
			}
			if (this.game_abbrv != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.game_abbrv, writer);
			}
			if (this.sid != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.sid, writer);
			}
			if (this.complaint_type != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.complaint_type, writer);
			}
			if (this.complaint_title != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.complaint_title, writer);
			}
			// complaint_content goes out whole as one length-delimited field, whatever its length.
			// Only an exactly empty value is skipped.
			if (this.complaint_content != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.complaint_content, writer);
			}
			if (this.complaint_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.complaint_time, writer);
			}
			if (this.internal_id != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.internal_id, writer);
			}
			if (this.reply_cnts != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.reply_cnts, writer);
			}
			if (this.user_ip != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.user_ip, writer);
			}
			if (this.agent != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.agent, writer);
			}
			// First field past tag 15. Its header is (16 << 3) | 0 = 128, encoded as the two bytes
			// 0x80 0x01, then the value, so pay_amount = 3 costs three bytes.
			if (this.pay_amount != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.pay_amount, writer);
			}
			if (this.qq_acount != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.qq_acount, writer);
			}
			if (this.dim_level != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
			}
			if (this.evaluate != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.evaluate, writer);
			}
			if (this.sync_number != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.sync_number, writer);
			}
			if (this.last_reply_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.last_reply_time, writer);
			}
			// Because zero is never written, a reader cannot tell is_spam = 0 from a message that
			// lacked tag 22. Both decode to 0 on a fresh instance.
			if (this.is_spam != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_spam, writer);
			}
			// spam_reporter at tag 23 has header (23 << 3) | 2 = 186, written as 0xBA 0x01 before
			// the length and bytes.
			if (this.spam_reporter != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.spam_reporter, writer);
			}
			if (this.spam_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.spam_time, writer);
			}
			if (this.happend_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}
			if (this.log_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}
			if (this.account_name != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
			}
			// device is the highest tag, 28. Its header (28 << 3) | 2 = 226 goes out as 0xE2 0x01.
			if (this.device != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
		
	}
}
