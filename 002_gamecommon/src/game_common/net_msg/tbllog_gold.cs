/*
 * Converts a seventeen-field protobuf message between a protobuf-net stream and typed properties:
 * Read copies each known field into its property and Write sends the non-default ones out. Field
 * numbers in the ProtoMember attributes, the case labels of Read and the headers of Write must
 * stay the same for values to round-trip. Fields 1 to 5 match tbllog_activity in number and type,
 * but from 6 on the layout is its own. Unknown field numbers go through LuaProtoUtility into the
 * Lua table in extend, which Write never emits, and 0 or empty-string properties are skipped on
 * write.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Derives from ProtoBuf.Net.Msg and overrides its Read and Write, with the constructor setting
    /// the inherited MsgId.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_gold")]
    public class tbllog_gold : global::ProtoBuf.Net.Msg
    
    {
        /// <summary>
        /// Null after a Read that met only fields 1 to 17. Read resets it at the start and fills it
        /// only with fields outside that range.
        /// </summary>
        public XLua.LuaTable extend = null;
        private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
        private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
        private string _platform = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform
		{
			get { return _platform; }
			set { _platform = value; }
		}

		private string _account_name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name
		{
			get { return _account_name; }
			set { _account_name = value; }
		}
        private int _dim_level = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_level
		{
			get { return _dim_level; }
			set { _dim_level = value; }
		}
        /// <summary>
        /// dim_prof is field 6 here, the number tbllog_activity gives to action_id, so bytes meant
        /// for one class put that value into a different property when read by the other.
        /// </summary>
        private int _dim_prof = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"dim_prof", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_prof
		{
			get { return _dim_prof; }
			set { _dim_prof = value; }
		}
        private int _money_type = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"money_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money_type
		{
			get { return _money_type; }
			set { _money_type = value; }
		}
        /// <summary>
        /// A signed int written with WriteInt32: amount = 1000 becomes header 0x40 ((8 &lt;&lt; 3)
        /// | 0) and 0xE8 0x07, and a negative amount is sign-extended to ten value bytes.
        /// </summary>
        private int _amount = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
        /// <summary>
        /// Left out by Write when 0, so a money_remain of 0 is never sent as a field. A reader
        /// still sees 0 because that is the property's starting value, as long as the instance is
        /// new.
        /// </summary>
        private int _money_remain = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"money_remain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int money_remain
		{
			get { return _money_remain; }
			set { _money_remain = value; }
		}
        private int _item_id = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id; }
			set { _item_id = value; }
		}
        private int _opt = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"opt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int opt
		{
			get { return _opt; }
			set { _opt = value; }
		}
        private int _action_1 = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"action_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action_1
		{
			get { return _action_1; }
			set { _action_1 = value; }
		}
        private int _action_2 = default(int);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"action_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action_2
		{
			get { return _action_2; }
			set { _action_2 = value; }
		}
        /// <summary>
        /// Field 14, after action_1 at 12 and action_2 at 13; its varint header is (14 &lt;&lt; 3)
        /// | 0 = 112, or 0x70.
        /// </summary>
        private int _item_number = default(int);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_number
		{
			get { return _item_number; }
			set { _item_number = value; }
		}
        /// <summary>
        /// Field 15 is the largest number whose varint header fits in one byte: (15 &lt;&lt; 3) | 0
        /// = 120, or 0x78.
        /// </summary>
        private int _happend_time = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time
		{
			get { return _happend_time; }
			set { _happend_time = value; }
		}
        /// <summary>
        /// Field 16 needs a two-byte header: (16 &lt;&lt; 3) | 0 = 128, written as the varint 0x80
        /// 0x01.
        /// </summary>
        private int _log_time = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time
		{
			get { return _log_time; }
			set { _log_time = value; }
		}
        private string _device = "";
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device
		{
			get { return _device; }
			set { _device = value; }
		}
        public tbllog_gold()
        {
            // Set once per instance and passed to both LuaProtoUtility calls in Read.
            MsgId = 277572577;
        }

  
        /// <summary>
        /// Reads headers until ReadFieldHeader returns 0 and assigns each known field to its
        /// property, in whatever order the stream sends them. Only extend is cleared first, so a
        /// property whose field the stream omits keeps the instance's earlier value, and a field
        /// sent twice keeps the later one.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            // Every case must use up its field's value before the next ReadFieldHeader, because
            // the reader keeps a single position in the stream.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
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
                         this.dim_level = reader.ReadInt32();
						break; 
                    case 6:
                         this.dim_prof = reader.ReadInt32();
						break; 
                    case 7:
                         this.money_type = reader.ReadInt32();
						break; 
                    case 8:
                         this.amount = reader.ReadInt32();
						break; 
                    case 9:
                         this.money_remain = reader.ReadInt32();
						break; 
                    case 10:
                         this.item_id = reader.ReadInt32();
						break; 
                    case 11:
                         this.opt = reader.ReadInt32();
						break; 
                    case 12:
                         this.action_1 = reader.ReadInt32();
						break; 
                    case 13:
                         this.action_2 = reader.ReadInt32();
						break; 
                    case 14:
                         this.item_number = reader.ReadInt32();
						break; 
                    case 15:
                         this.happend_time = reader.ReadInt32();
						break; 
                    case 16:
                         this.log_time = reader.ReadInt32();
						break; 
                    case 17:
                         this.device = reader.ReadString();
						break; 
                    default:
                        // Handles any field number beyond the seventeen cases. LuaManager.Instance
                        // must provide a Lua environment whenever such a field shows up.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // default extend
                        if (extend == null)
                        {
                            // Created on the first unknown field only, so extend stays null for
                            // messages made entirely of fields 1 to 17.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // Given the reader and the field number, LuaProtoUtility is relied on to
                        // consume that field's value before the loop reads the next header.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes the seventeen fields in ascending order, each only if it differs from its
        /// default, and leaves extend out. Example: money_type = 1 and amount = 50 give 0x38 0x01
        /// 0x40 0x32, four bytes in all.
        /// </summary>
        public  override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if(id != default(uint))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteUInt32(id,  writer);
            }
            if(role_id != default(uint))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteUInt32(role_id,  writer);
            }
            // Strings are compared by value with "", matching DefaultValue(""), so an empty
            // platform or account_name adds nothing to the output.
            if(platform != "")
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.ProtoWriter.WriteString(platform,  writer);
            }
            if(account_name != "")
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.ProtoWriter.WriteString(account_name,  writer);
            }
            if(dim_level != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(dim_level,  writer);
            }
            if(dim_prof != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(dim_prof,  writer);
            }
            if(money_type != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(money_type,  writer);
            }
            // Compared with 0 rather than checked for sign, so a negative amount is written,
            // taking ten value bytes after header 0x40.
            if(amount != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(amount,  writer);
            }
            if(money_remain != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(money_remain,  writer);
            }
            if(item_id != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(item_id,  writer);
            }
            if(opt != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(opt,  writer);
            }
            if(action_1 != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(action_1,  writer);
            }
            if(action_2 != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(action_2,  writer);
            }
            if(item_number != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(item_number,  writer);
            }
            if(happend_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(happend_time,  writer);
            }
            // The header for field 16 costs two bytes, 0x80 0x01, and is followed by the log_time
            // varint.
            if(log_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(log_time,  writer);
            }
            // Field 17 as a length-delimited value has header (17 << 3) | 2 = 138, written 0x8A
            // 0x01; the UTF-8 byte length and the bytes of device follow.
            if(device != "")
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.ProtoWriter.WriteString(device,  writer);
            }
        }
    }
}
