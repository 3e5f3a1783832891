/*
 * Serializes one logout record as a protobuf message: eighteen numbered fields (1 to 15 and 17 to
 * 19) holding levels, times, map, reason and device strings, plus a Lua table for any other
 * number. The constructor sets MsgId, which Read hands to the Lua helpers when it meets a number
 * with no case, such as 16. Read overwrites fields as their headers appear and leaves the rest
 * unchanged. Write emits non-zero, non-empty fields in number order. Nothing here derives one
 * value from another; each field is sent exactly as set.
 */
namespace game_common.net_msg {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"tbllog_quit")]
    public class tbllog_quit : ProtoBuf.Net.Msg {
        /// <summary>
        /// Receives the values of any field whose number has no case in Read. It stays null if
        /// there are none, and Write does not send it.
        /// </summary>
        public XLua.LuaTable extend;
        
        /// <summary>
        /// Each number here must match the case in Read and the header in Write, because both
        /// hard-code it. Renumbering in one place alone makes reads and writes disagree.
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
        /// login_level and logout_level are separate int32 varints. A level of 0 is not written, so
        /// the reader cannot tell it from an unset level.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"login_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_level;
        
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"logout_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int logout_level;
        
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"logout_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string logout_ip = "";
        
        /// <summary>
        /// login_time, logout_time and time_duration are stored and sent independently.
        /// time_duration is not computed from the other two anywhere in this class, so a caller
        /// must set all three.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"login_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int login_time;
        
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"logout_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int logout_time;
        
        /// <summary>
        /// As an int32 varint, a duration of 100 takes one byte after its header, 200 takes two,
        /// and any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"time_duration", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int time_duration;
        
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"logout_map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int logout_map_id;
        
        /// <summary>
        /// reason_id is an int32 sent as a varint. The text in msg, field 13, is a separate string
        /// and is not derived from it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"reason_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int reason_id;
        
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string msg = "";
        
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string did = "";
        
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string game_version = "";
        
        /// <summary>
        /// No field here uses number 16. A field 16 arriving on the wire falls into Read's default
        /// branch and ends up in extend.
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
        /// MsgId is fixed at construction and later passed, unchanged, to CreateLuaTable and
        /// ReadFieldItem for every unknown field.
        /// </summary>
        public tbllog_quit()
        {
            MsgId = 344498469;
        }
        
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Resetting extend keeps unknown values from two reads apart. The named fields are not
            // reset, so reading into a reused instance keeps earlier values for fields that are
            // absent from the new input.
            this.extend = null;
            int field;
            // ReadFieldHeader gives 0 at the end of the message, which stops the loop. Each case
            // must read its field's payload fully so that the next header starts in the right
            // place.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    // Runs for any number with no case, including 16 and anything above 19. A
                    // message that has only known fields never reaches the Lua environment.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
                        // The table is created once, on the first unknown field, and later unknown
                        // fields go into the same table.
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
                        }
                        // The helper gets the reader positioned at the field's payload, along with
                        // the number, so it has to consume that payload itself.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
                        break;
                    // If a number repeats in one message, its case runs again and the later value
                    // replaces the earlier one.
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
                        this.login_level = reader.ReadInt32();
                        break;
                    case 6:
                        this.logout_level = reader.ReadInt32();
                        break;
                    case 7:
                        this.logout_ip = reader.ReadString();
                        break;
                    case 8:
                        this.login_time = reader.ReadInt32();
                        break;
                    case 9:
                        this.logout_time = reader.ReadInt32();
                        break;
                    case 10:
                        this.time_duration = reader.ReadInt32();
                        break;
                    case 11:
                        this.logout_map_id = reader.ReadInt32();
                        break;
                    case 12:
                        this.reason_id = reader.ReadInt32();
                        break;
                    case 13:
                        this.msg = reader.ReadString();
                        break;
                    case 14:
                        this.did = reader.ReadString();
                        break;
                    case 15:
                        this.game_version = reader.ReadString();
                        break;
                    // Number 16 has no case, so cases 15 and 17 sit next to each other and field
                    // 16 goes through default.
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
        /// Fields go out in ascending order, 1 to 15 and then 17 to 19. Any field still at 0 or ""
        /// is skipped, so only set values are sent.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Field 1's header as a varint is (1 << 3) | 0 = 8, one byte, and a uint id below 128
            // adds one more byte.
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
            // A level of 0 and an unset level look the same on the wire, because both are skipped
            // here.
            if (this.login_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.login_level, writer);
            }
            if (this.logout_level != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.logout_level, writer);
            }
            if (this.logout_ip != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.logout_ip, writer);
            }
            if (this.login_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.login_time, writer);
            }
            if (this.logout_time != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.logout_time, writer);
            }
            // Sent as is, with no check against login_time and logout_time. A zero duration is
            // omitted like any other zero.
            if (this.time_duration != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.time_duration, writer);
            }
            if (this.logout_map_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.logout_map_id, writer);
            }
            if (this.reason_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(this.reason_id, writer);
            }
            // A string field's header uses wire type 2: (13 << 3) | 2 = 106, then a length prefix
            // and the UTF-8 bytes of msg.
            if (this.msg != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.msg, writer);
            }
            if (this.did != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.did, writer);
            }
            if (this.game_version != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.game_version, writer);
            }
            // Field 17's header is (17 << 3) | 0 = 136. That is above 127, so it takes two bytes,
            // and the same holds for 18 and 19.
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
            // Field 19's header is (19 << 3) | 2 = 154, two bytes, before the length prefix and
            // the string bytes.
            if (this.device != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
            }
        }
    }
}
