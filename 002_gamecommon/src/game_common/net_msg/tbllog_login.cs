/*
 * Serializes one login log record as a protobuf message: nineteen numbered fields, plus a Lua
 * table for any other field numbers found on the wire. The constructor sets MsgId. Read later
 * passes MsgId to the Lua helpers whenever it meets a field number with no case, so those values
 * go into extend instead of being skipped. Read walks field headers until none remain and
 * overwrites each matching field. Write emits the fields in number order and leaves out any that
 * still hold 0 or the empty string, so a receiver treats them as absent.
 */
namespace game_common.net_msg {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_login")]
    public class tbllog_login : ProtoBuf.Net.Msg {
        /// <summary>
        /// Holds the values of fields whose numbers Read has no case for. It is null after a Read
        /// that met none of them. Write never looks at it, so values captured here are not sent
        /// back out by this class.
        /// </summary>
        public XLua.LuaTable extend;
        
        /// <summary>
        /// The number given here must match the case label in Read and the header number in Write,
        /// because both methods hard-code it. Changing it in one place alone makes them disagree.
        /// As an unsigned varint, an id of 300 goes out as the two bytes 0xAC 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public uint id;
        
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public uint role_id;
        
        /// <summary>
        /// String fields start as "" so that Write's test against "" skips them until they are set.
        /// On a fresh instance, a string absent from the input stays "".
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string account_name = "";
        
        /// <summary>
        /// Written as a plain int32 varint, so a non-negative level below 128 costs one byte. A
        /// negative value such as -1 is sign-extended to 64 bits and costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dim_level;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_ip = "";
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"login_map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_map_id;
        
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = "";
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_version = "";
        
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os = "";
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string os_version = "";
        
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_name = "";
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device_type = "";
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string screen = "";
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"mno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string mno = "";
        
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"nm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string nm = "";
        
        /// <summary>
        /// From number 16 on, a field header needs two bytes. For field 17 as a varint, (17
        /// &lt;&lt; 3) | 0 = 136, which is above 127.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time;
        
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time;
        
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string device = "";
        
        /// <summary>
        /// MsgId is set before any Read can run, and Read hands it to CreateLuaTable and
        /// ReadFieldItem together with each unknown field number.
        /// </summary>
        public tbllog_login()
        {
            MsgId = 1631476458;
        }
        
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Dropping the table from an earlier Read keeps extension values from two messages
            // apart. The named fields are not reset, so a field missing from this input keeps
            // whatever value it held before.
            this.extend = null;
            int field;
            // ReadFieldHeader returns the next field number, and 0 once the message ends, which
            // stops the loop. Each branch must move the reader past that field's payload, because
            // the next header is read from wherever the reader stands.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // This branch runs only for numbers that match no case below; its position at
                    // the top of the switch does not change that. The Lua environment is fetched
                    // only here, so a message that holds only known fields never touches Lua.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown field and reused for later
                        // ones. All unknown fields of one message therefore share one table, and
                        // extend stays null if none arrive.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // The field number goes to the helper along with MsgId, so the helper, not
                        // this class, decides how the value is stored in the table.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
                        break;
                    // Each case simply assigns, so if a number appears twice in one message, the
                    // later value wins.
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
                        this.user_ip = reader.ReadString();
                        break;
                    case 7:
                        this.login_map_id = reader.ReadInt32();
                        break;
                    case 8:
                        this.did = reader.ReadString();
                        break;
                    case 9:
                        this.game_version = reader.ReadString();
                        break;
                    case 10:
                        this.os = reader.ReadString();
                        break;
                    case 11:
                        this.os_version = reader.ReadString();
                        break;
                    case 12:
                        this.device_name = reader.ReadString();
                        break;
                    case 13:
                        this.device_type = reader.ReadString();
                        break;
                    case 14:
                        this.screen = reader.ReadString();
                        break;
                    case 15:
                        this.mno = reader.ReadString();
                        break;
                    case 16:
                        this.nm = reader.ReadString();
                        break;
                    case 17:
                        this.happend_time = reader.ReadInt32();
                        break;
                    case 18:
                        this.log_time = reader.ReadInt32();
                        break;
                    case 19:
                        this.device = reader.ReadString();
                        break;
                }
            }
        }
        
        /// <summary>
        /// Each field is written only when it differs from its type's zero value, so 0 and "" never
        /// reach the wire. A Read on the other side then leaves the matching field as it was.
        /// Fields go out in ascending number order, 1 to 19.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (this.id != default(uint))
            {
                // The header packs the field number and wire type as (number << 3) | type. For
                // field 1 as a varint this is (1 << 3) | 0 = 8, a single byte.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
            }
            if (this.role_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
            }
            // String fields use wire type 2, so field 3's header is (3 << 3) | 2 = 26. WriteString
            // then sends a length prefix and the UTF-8 bytes, so a three-character ASCII value
            // costs 1 + 1 + 3 = 5 bytes in total.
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
            // The test is against zero, so a level of exactly 0 is never sent. A reader on the
            // other side cannot tell 0 from a level that was not set.
            if (this.dim_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
            }
            if (this.user_ip != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.user_ip, writer);
            }
            if (this.login_map_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.login_map_id, writer);
            }
            if (this.did != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.did, writer);
            }
            if (this.game_version != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.game_version, writer);
            }
            if (this.os != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.os, writer);
            }
            if (this.os_version != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.os_version, writer);
            }
            if (this.device_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.device_name, writer);
            }
            if (this.device_type != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.device_type, writer);
            }
            if (this.screen != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.screen, writer);
            }
            if (this.mno != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.mno, writer);
            }
            if (this.nm != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.nm, writer);
            }
            // happend_time and log_time are plain int32 varints. Any value of 2^28 or more takes
            // five bytes, and a negative value takes ten.
            if (this.happend_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
            }
            if (this.log_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
            }
            // Field 19's header is (19 << 3) | 2 = 154. That is above 127, so the header takes two
            // bytes before the length prefix and the string bytes.
            if (this.device != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
