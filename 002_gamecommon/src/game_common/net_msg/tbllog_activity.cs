/*
 * Converts a ten-field protobuf message between a protobuf-net stream and typed properties: Read
 * fills the properties from the reader and Write emits them to the writer. Each field number
 * appears in three places that must agree: the ProtoMember attribute, the case label in Read and
 * the header in Write. Field numbers that Read has no case for go through LuaProtoUtility into the
 * Lua table in extend, which Write never emits. Write leaves out any property still at 0 or the
 * empty string, so those values travel as absent fields and decode to the same defaults.
 */
namespace game_common.net_msg
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_activity")]
    public class tbllog_activity : global::ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null unless the last Read met a field number outside 1 to 10. Read clears it first and
        /// builds it at the first such field, so it never carries data over from an earlier
        /// message.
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
		/// <summary>
		/// Starts as the empty string rather than null, matching DefaultValue("") and the != ""
		/// test in Write, so a new instance writes no field 3.
		/// </summary>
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
		private int _dim_level = default(int);
		/// <summary>
		/// Written as a plain varint by WriteInt32: dim_level = 150 gives header 0x28 ((5 &lt;&lt;
		/// 3) | 0) and then 0x96 0x01, and any negative value is sign-extended to ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_level
		{
			get { return _dim_level; }
			set { _dim_level = value; }
		}
		private int _action_id = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int action_id
		{
			get { return _action_id; }
			set { _action_id = value; }
		}
		private int _status = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int status
		{
			get { return _status; }
			set { _status = value; }
		}
		private int _happend_time = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time
		{
			get { return _happend_time; }
			set { _happend_time = value; }
		}
		private int _log_time = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time
		{
			get { return _log_time; }
			set { _log_time = value; }
		}
		private string _device = "";
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device
		{
			get { return _device; }
			set { _device = value; }
		}
  
        public tbllog_activity()
        {
            // Fixed per message class; Read passes this same MsgId to both LuaProtoUtility calls
            // that build and fill extend.
            MsgId = 3016216917;
        }

        /// <summary>
        /// Loops until ReadFieldHeader returns 0 at the end of the message, taking fields in stream
        /// order. Only extend is reset, so a property whose field is absent keeps the value this
        /// instance held before, and a field sent twice ends with its last value.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldNumber;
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
                         this.action_id = reader.ReadInt32();
						break; 
                    case 7:
                         this.status = reader.ReadInt32();
						break; 
                    case 8:
                         this.happend_time = reader.ReadInt32();
						break; 
                    case 9:
                         this.log_time = reader.ReadInt32();
						break; 
                    case 10:
                         this.device = reader.ReadString();
						break; 
                    default:
                        // Taken for every field number except 1 to 10. The Lua environment is
                        // fetched from LuaManager.Instance here, so it must exist before a message
                        // carrying such a field is read.
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // default extend
                        if (extend == null)
                        {
                            // Built lazily, so messages with only known fields leave extend null,
                            // and later unknown fields in the same Read share this table.
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator,extend, MsgId, fieldNumber);
                        break;
                }
            }
        }
        
        /// <summary>
        /// Emits fields in ascending number order, each as a header and then its value, and skips
        /// any property equal to its default; extend is not written. Example: id = 7 with
        /// everything else at default yields just 0x08 0x07.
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
            if(action_id != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(action_id,  writer);
            }
            if(status != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(status,  writer);
            }
            if(happend_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(happend_time,  writer);
            }
            if(log_time != default(int))
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
               global::ProtoBuf.ProtoWriter.WriteInt32(log_time,  writer);
            }
            // Field 10 as a length-delimited value has header (10 << 3) | 2 = 82, still a single
            // varint byte, so device = "ab" adds 0x52 0x02 and the two UTF-8 bytes.
            if(device != "")
            {
               global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
               global::ProtoBuf.ProtoWriter.WriteString(device,  writer);
            }
        }
    }

}
