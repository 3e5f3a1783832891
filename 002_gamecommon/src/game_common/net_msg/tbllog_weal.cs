/*
 * Holds one tbllog_weal record as a protobuf message with twelve fields on tags 1 through 12, laid
 * out like tbllog_box but with weal_type at tag 5. Read pulls each tagged value into its field and
 * passes unknown tags to the Lua side, gathering them in extend. Write emits non-default fields in
 * ascending tag order. The only state the two methods have besides the fields is extend, which
 * Read alone sets.
 */
namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContractAttribute(Name=@"tbllog_weal")]
	public class tbllog_weal : ProtoBuf.Net.Msg {
		/// <summary>
		/// Set during Read only when a tag outside 1 to 12 arrives. Otherwise it is null, and Write
		/// ignores it either way.
		/// </summary>
		public XLua.LuaTable extend = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id;
		/// <summary>
		/// id and role_id are unsigned and use ReadUInt32 and WriteUInt32. The other integers are
		/// signed.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id;
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"weal_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int weal_type;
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
		public tbllog_weal()
		{
			// This id is what Read passes to the Lua helpers for unknown tags.
			this.MsgId = 4134555607u;
		}
		
		/// <summary>
		/// Reads headers until ReadFieldHeader returns zero or less, assigning each known tag's
		/// value to its field. A later repeat of a tag overwrites the earlier value. Fields absent
		/// from the data keep their current values, because only extend is reset at the start.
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
						 this.weal_type = reader.ReadInt32();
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
					// Unknown tags, for example 13, are read into extend by
					// LuaProtoUtility.ReadFieldItem using the global LuaManager environment, which
					// must exist for this path.
					default:
						var luaEnv = LuaManager.Instance.LuaEnv;
						if (extend == null)
						{
							// Created lazily, so a message with only known tags never builds a Lua
							// table.
							extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L,reader, luaEnv.translator, extend, MsgId, fieldId);
						break;
				}
			}
		}
		
		/// <summary>
		/// Writes header then value for each field that is not zero or "", in tag order 1 to 12. A
		/// default instance writes nothing.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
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
			// weal_type = 2 is written as header 0x28 ((5 << 3) | 0) then 0x02. A negative value
			// would take ten bytes, because TwosComplement uses plain varints.
			if (this.weal_type != default(int)) {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.weal_type, writer);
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
			// amount = 150 becomes header 0x48 ((9 << 3) | 0) followed by the varint 0x96 0x01.
			// amount = 0 is omitted entirely.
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
			if (this.device != "") {
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
		
	}
}
