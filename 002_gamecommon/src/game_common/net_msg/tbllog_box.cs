/*
 * Holds one tbllog_box record as a protobuf message with twelve fields on tags 1 through 12, and
 * encodes and decodes it through hand-written Read and Write methods instead of attribute-driven
 * serialization. Read fills the fields from a ProtoReader. Any tag it does not know goes to the
 * Lua side and is collected in the extend table. Write emits, in ascending tag order, only the
 * fields that differ from their defaults. Apart from the fields, the only state involved is
 * extend, and only Read touches it.
 */
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"tbllog_box")]
	public class tbllog_box : ProtoBuf.Net.Msg {
		/// <summary>
		/// Holds the values of tags outside 1 to 12 met during the last Read. It stays null when
		/// every tag read was known, and Write never emits it.
		/// </summary>
		public XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"box_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int box_type;
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id;
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_number;
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money_type;
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int amount;
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time;
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";
		public tbllog_box()
		{
			// Read passes MsgId to both Lua helper calls, so the value set here is what they
			// receive for any unknown tag.
			this.MsgId = 1114299726u;
		}
		
		/// <summary>
		/// Each header gives a tag, and the matching case reads the value with the reader call for
		/// that field's type. The loop stops once ReadFieldHeader returns zero or less. A field
		/// whose tag never appears keeps whatever value the instance already had, because only
		/// extend is reset.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldId = 0;
			while((fieldId = reader.ReadFieldHeader())>0)
			{
				switch (fieldId)
				{
					case 1:
						 this.id = reader.ReadUInt32();
						break;
					case 2:
						 this.role_id = reader.ReadUInt32();
						break;
					case 3:
						 this.platform = reader.ReadString();
						break;
					case 4:
						 this.account_name = reader.ReadString();
						break;
					case 5:
						 this.box_type = reader.ReadInt32();
						break;
					case 6:
						 this.item_id = reader.ReadInt32();
						break;
					case 7:
						 this.item_number = reader.ReadInt32();
						break;
					case 8:
						 this.money_type = reader.ReadInt32();
						break;
					case 9:
						 this.amount = reader.ReadInt32();
						break;
					case 10:
						 this.happend_time = reader.ReadInt32();
						break;
					case 11:
						 this.log_time = reader.ReadInt32();
						break;
					case 12:
						 this.device = reader.ReadString();
						break;
					// Any other tag, such as 13, is read through LuaProtoUtility.ReadFieldItem
					// into extend rather than being dropped. The global LuaManager instance and
					// its LuaEnv must therefore exist, or the member accesses on them fail.
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							// The table is created only on the first unknown tag, so a message
							// with none allocates no Lua table.
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L,reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Zero is omitted, matching the DefaultValue attribute, so a reader sees no tag 1 and
			// keeps 0. For id = 300 the output is header 0x08 ((1 << 3) | 0) followed by the
			// varint 0xAC 0x02.
			if (this.id != default(uint)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}
			if (this.role_id != default(uint)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
			}
			if (this.platform != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}
			if (this.account_name != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
			}
			// TwosComplement means signed values go out as plain varints, not zigzag. box_type = 5
			// takes one byte after its header 0x28, while box_type = -1 takes ten.
			if (this.box_type != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.box_type, writer);
			}
			if (this.item_id != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}
			if (this.item_number != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_number, writer);
			}
			if (this.money_type != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.money_type, writer);
			}
			if (this.amount != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.amount, writer);
			}
			if (this.happend_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}
			if (this.log_time != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}
			// device is the last tag, with header (12 << 3) | 2 = 98. Every tag in this message is
			// below 16, so each header fits in one byte.
			if (this.device != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
		
	}
}
