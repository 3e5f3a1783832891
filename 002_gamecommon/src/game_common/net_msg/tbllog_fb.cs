/*
 * Converts a twelve-field protobuf message between a protobuf-net stream and typed properties,
 * with Read filling them from a reader and Write sending them to a writer. The field numbers in
 * the ProtoMember attributes, the case labels of Read and the headers of Write have to stay
 * identical for a value to round-trip. Unknown field numbers are collected through LuaProtoUtility
 * into the Lua table in extend, and Write sends none of them back out. Properties at 0 or the
 * empty string are skipped on write and come back as those same defaults on read.
 */
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_fb")]
    public class tbllog_fb : global::ProtoBuf.Net.Msg
    {

        /// <summary>
        /// Stays null after a Read that saw only fields 1 to 12. It is reset at the start of each
        /// Read, so it describes only the message most recently read into this instance.
        /// </summary>
        public XLua.LuaTable extend = null;
		private uint _id = default(uint);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id
		{
			get { return _id; }
			set { _id = value; }
		}
		private uint _role_id = default(uint);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id
		{
			get { return _role_id; }
			set { _role_id = value; }
		}
		private string _platform = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform
		{
			get { return _platform; }
			set { _platform = value; }
		}

		private string _account_name = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name
		{
			get { return _account_name; }
			set { _account_name = value; }
		}
		/// <summary>
		/// fb_id takes field 5 here, which moves dim_level to 6. Bytes from tbllog_activity, where
		/// dim_level is field 5, would land in different properties if read by this class.
		/// </summary>
		private int _fb_id = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fb_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fb_id
		{
			get { return _fb_id; }
			set { _fb_id = value; }
		}
		private int _dim_level = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_level
		{
			get { return _dim_level; }
			set { _dim_level = value; }
		}
		private int _fb_level = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"fb_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int fb_level
		{
			get { return _fb_level; }
			set { _fb_level = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		/// <summary>
		/// A varint like the other ints: death_cnt = 3 is written as 0x48 ((9 &lt;&lt; 3) | 0)
		/// followed by 0x03, while 0 is not written at all and reads back as 0.
		/// </summary>
		private int _death_cnt = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"death_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int death_cnt
		{
			get { return _death_cnt; }
			set { _death_cnt = value; }
		}
		private int _happend_time = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time
		{
			get { return _happend_time; }
			set { _happend_time = value; }
		}
		private int _log_time = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time
		{
			get { return _log_time; }
			set { _log_time = value; }
		}
		private string _device = "";
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device
		{
			get { return _device; }
			set { _device = value; }
		}
  
        public tbllog_fb()
        {
            // MsgId is set once here and later passed, unchanged, to both LuaProtoUtility calls in
            // Read.
            MsgId = 3455249358;
        }

        /// <summary>
        /// Reads header after header until ReadFieldHeader gives 0, the end of the message, and
        /// accepts fields in any order. Properties are not reset, so reusing an instance leaves
        /// earlier values in any field the new message omits, and a repeated field keeps the last
        /// value read.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
            // Every branch consumes its field's value before the next header is read; a branch
            // that skipped this would leave the reader pointing into the middle of a value.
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
                         this.fb_id = reader.ReadInt32();
						break; 
                    case 6:
                         this.dim_level = reader.ReadInt32();
						break; 
                    case 7:
                         this.fb_level = reader.ReadInt32();
						break; 
                    case 8:
                         this.status = reader.ReadInt32();
						break; 
                    case 9:
                         this.death_cnt = reader.ReadInt32();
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
                    default:
                        // Runs for any field number not in 1 to 12 and needs LuaManager.Instance
                        // to supply a Lua environment at that point.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // default extend
                        if (extend == null)
                        {
                            // Created on the first unknown field only; later unknown fields in
                            // this Read are added to the same table.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // Receives the reader itself, so this is the call relied on to consume the
                        // unknown field's value before the loop continues.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes fields 1 to 12 in order, each one only when it differs from its default, and
        /// never writes extend. An instance with only fb_level = 2 and death_cnt = 3 produces 0x38
        /// 0x02 0x48 0x03, with field 7 before field 9.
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
            // Compared by value with "", so an empty platform is left out, matching
            // DefaultValue("") on the property.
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
            if(fb_id != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(fb_id,  writer);
            }
            if(dim_level != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(dim_level,  writer);
            }
            if(fb_level != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(fb_level,  writer);
            }
            if(status != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(status,  writer);
            }
            if(death_cnt != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(death_cnt,  writer);
            }
            if(happend_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(happend_time,  writer);
            }
            if(log_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(log_time,  writer);
            }
            // Field 12 with wire type String gets header (12 << 3) | 2 = 98, or 0x62, followed by
            // the UTF-8 byte length and the bytes.
            if(device != "")
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.ProtoWriter.WriteString(device,  writer);
            }
        }
    }

}
