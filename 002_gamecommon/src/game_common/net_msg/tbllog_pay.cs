/*
 * Serializes one payment log record as a protobuf message: fifteen numbered fields, one of them a
 * float amount, plus a Lua table for numbers the class does not handle. Read loops over field
 * headers and assigns known numbers to their fields. Any other number, including 5, which has no
 * case here, makes Read create extend on first need through the Lua helpers, keyed by the MsgId
 * set in the constructor. Write sends only non-zero, non-empty fields in number order and never
 * sends extend.
 */
namespace game_common.net_msg {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_pay")]
    public class tbllog_pay : ProtoBuf.Net.Msg {
        /// <summary>
        /// Holds the values of unknown-numbered fields for Lua code. It is null until Read meets
        /// such a field, and Write leaves it out.
        /// </summary>
        public XLua.LuaTable extend;
        
        /// <summary>
        /// The numbers in these attributes must match the case labels in Read and the header
        /// numbers in Write, because both are hard-coded. Here dim_level is 7 and user_ip is 6,
        /// while tbllog_login uses 5 for dim_level, so numbers cannot be copied between the
        /// classes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public uint id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public uint role_id;
        
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string account_name = "";
        
        /// <summary>
        /// There is no field numbered 5 in this class. A field 5 arriving on the wire therefore
        /// goes through Read's default branch into extend.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_ip = "";
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_level;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"pay_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pay_type;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string order_id = "";
        
        /// <summary>
        /// FixedSize makes this a 4-byte Fixed32 value on the wire, matching ReadSingle and
        /// WriteSingle. A float holds about seven significant digits, so 123456.78 is stored and
        /// sent as 123456.78125.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"pay_money", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float pay_money;
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"pay_gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pay_gold;
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = "";
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_version = "";
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time;
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time;
        
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device = "";
        
        /// <summary>
        /// MsgId is set at construction so that it is available to the Lua helpers the first time
        /// Read meets an unknown field.
        /// </summary>
        public tbllog_pay()
        {
            MsgId = 3024926536;
        }
        
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Clearing the table stops extension values from a previous Read carrying over. The
            // named fields are not cleared, so a field absent from this input keeps its earlier
            // value.
            this.extend = null;
            int field;
            // The loop ends when ReadFieldHeader returns 0 at the end of the message. Every branch
            // must consume its field's payload before the next header is read.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // Reached only for numbers without a case, including 5. The Lua environment is
                    // fetched only on this path.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // The shared table takes every unknown field of this message in turn,
                        // passing the number so each value can be told apart.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
                        break;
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
                    case 6:
                        this.user_ip = reader.ReadString();
                        break;
                    case 7:
                        this.dim_level = reader.ReadInt32();
                        break;
                    case 8:
                        this.pay_type = reader.ReadInt32();
                        break;
                    case 9:
                        this.order_id = reader.ReadString();
                        break;
                    // Reads four bytes as an IEEE single-precision float, the same layout
                    // WriteSingle emits in Write.
                    case 10:
                        this.pay_money = reader.ReadSingle();
                        break;
                    case 11:
                        this.pay_gold = reader.ReadInt32();
                        break;
                    case 12:
                        this.did = reader.ReadString();
                        break;
                    case 13:
                        this.game_version = reader.ReadString();
                        break;
                    case 14:
                        this.happend_time = reader.ReadInt32();
                        break;
                    case 15:
                        this.log_time = reader.ReadInt32();
                        break;
                    case 16:
                        this.device = reader.ReadString();
                        break;
                }
            }
        }
        
        /// <summary>
        /// Writes fields in ascending number order, skipping any that equal 0, 0f or "". Number 5
        /// never appears in the output.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Field 1's header as a varint is (1 << 3) | 0 = 8, one byte. An id of 300 then
            // follows as 0xAC 0x02.
            if (this.id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            if (this.platform != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
            }
            if (this.account_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
            }
            if (this.user_ip != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.user_ip, writer);
            }
            if (this.dim_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
            }
            if (this.pay_type != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.pay_type, writer);
            }
            // String fields use wire type 2, so field 9's header is (9 << 3) | 2 = 74, followed by
            // a length prefix and the UTF-8 bytes.
            if (this.order_id != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.order_id, writer);
            }
            // The comparison is by value, so -0.0f equals 0 and is skipped. NaN is unequal to
            // everything, including 0, so it is written.
            if (this.pay_money != default(float))
            {
                // Wire type Fixed32 gives the header (10 << 3) | 5 = 85, followed by exactly four
                // bytes, whatever the amount.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, writer);
                global::ProtoBuf.ProtoWriter.WriteSingle(this.pay_money, writer);
            }
            if (this.pay_gold != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.pay_gold, writer);
            }
            if (this.did != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.did, writer);
            }
            if (this.game_version != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.game_version, writer);
            }
            // happend_time and log_time are int32 varints. A value of 2^28 or more takes five
            // bytes, and a negative value takes ten.
            if (this.happend_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
            }
            if (this.log_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
            }
            // Field 16's header is (16 << 3) | 2 = 130. That is above 127, so it takes two bytes,
            // unlike fields 1 to 15.
            if (this.device != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
