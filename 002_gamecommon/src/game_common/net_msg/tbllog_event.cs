/*
 * Holds one event log record and converts it to and from the protobuf wire format by hand. The
 * constructor stamps a fixed message id. Read walks field headers until the reader reports none
 * are left. It assigns fields 1 to 18 to members and sends any other field number into a Lua
 * table, created on first need through the shared Lua environment. Write emits the known fields in
 * ascending number order and skips each one equal to its default of zero or an empty string. The
 * ProtoMember attributes repeat the same field numbers and defaults that the hand-written Read and
 * Write use.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
    [Serializable, ProtoContract(Name = "tbllog_event")]
    public  class tbllog_event : Msg
    {
        /// <summary>
        /// Lua table for fields whose numbers this class does not handle. It stays null until Read
        /// meets such a field and is reset to null at the start of every Read. Write never emits
        /// it, so a read-then-write pass carries only fields 1 to 18.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// The field number here must match both the case label in Read and the header number in
        /// Write. If one changes without the others, the peer reads the value into the wrong member
        /// or drops it.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint id;

        [ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((uint)0)]
        public uint role_id;

        [ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string platform = "";

        [ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string account_name = "";

        /// <summary>
        /// TwosComplement makes this a plain varint, not zigzag. A negative value such as -1
        /// therefore takes ten bytes on the wire, while 1 takes a single byte.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"event_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int event_id;

        [ProtoMember(6, IsRequired = false, Name = @"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string user_ip = "";

        [ProtoMember(7, IsRequired = false, Name = @"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string did = "";

        [ProtoMember(8, IsRequired = false, Name = @"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string game_version = "";

        [ProtoMember(9, IsRequired = false, Name = @"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string os = "";

        [ProtoMember(10, IsRequired = false, Name = @"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string os_version = "";

        [ProtoMember(11, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device_name = "";

        [ProtoMember(12, IsRequired = false, Name = @"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device_type = "";

        [ProtoMember(13, IsRequired = false, Name = @"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string screen = "";

        [ProtoMember(14, IsRequired = false, Name = @"mno", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string mno = "";

        [ProtoMember(15, IsRequired = false, Name = @"nm", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string nm = "";

        /// <summary>
        /// Field numbers above 15 need a two-byte header. Here the key (16 &lt;&lt; 3) | 0 = 128
        /// encodes as 0x80 0x01.
        /// </summary>
        [ProtoMember(16, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int happend_time;

        [ProtoMember(17, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [DefaultValue((int)0)]
        public int log_time;

        [ProtoMember(18, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue("")]
        public string device = "";
        /// <summary>
        /// Sets the MsgId that Read later passes to the Lua helpers along with each unhandled
        /// field. Every instance gets the same value.
        /// </summary>
        public tbllog_event()
        {
            this.MsgId = 4036533085;
        }

        public override void Read(ProtoReader reader)
        {
            // Cleared first so a table left from an earlier Read on this instance does not mix
            // with the new message. The other members are not reset, so a field missing from the
            // new data keeps whatever value the instance already held.
            extend = null;

            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Fields may
            // arrive in any order. If a field number appears twice, the later value overwrites the
            // earlier one.
            while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    // Each case uses the read method that matches the member's declared type and
                    // format. Reading a different wire type than the sender wrote would leave the
                    // reader out of step for every following field.
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        role_id = reader.ReadUInt32();
                        break;
                    case 3:
                        platform = reader.ReadString();
                        break;
                    case 4:
                        account_name = reader.ReadString();
                        break;
                    case 5:
                        event_id = reader.ReadInt32();
                        break;
                    case 6:
                        user_ip = reader.ReadString();
                        break;
                    case 7:
                        did = reader.ReadString();
                        break;
                    case 8:
                        game_version = reader.ReadString();
                        break;
                    case 9:
                        os = reader.ReadString();
                        break;
                    case 10:
                        os_version = reader.ReadString();
                        break;
                    case 11:
                        device_name = reader.ReadString();
                        break;
                    case 12:
                        device_type = reader.ReadString();
                        break;
                    case 13:
                        screen = reader.ReadString();
                        break;
                    case 14:
                        mno = reader.ReadString();
                        break;
                    case 15:
                        nm = reader.ReadString();
                        break;
                    case 16:
                        happend_time = reader.ReadInt32();
                        break;
                    case 17:
                        log_time = reader.ReadInt32();
                        break;
                    case 18:
                        device = reader.ReadString();
                        break;

                    // Any field number outside 1 to 18 lands here, so its payload goes to the Lua
                    // side instead of being discarded. This path needs LuaManager.Instance to hold
                    // a live environment whenever such a field can arrive.
                    default:
                        XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;


                        // The table is created once per Read, on the first unhandled field. Later
                        // unhandled fields in the same message are added to that same table.
                        if (null == extend)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator,MsgId);
                        }
                        // The reader sits just after the field header, so the helper gets
                        // fieldNumber and the reader to take the payload. The loop then expects
                        // the reader to be at the next header.
                        LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, extend, MsgId, fieldNumber);
                        break;
                }
            }
        }

        public override void Write(ProtoWriter writer)
        {

            // Zero values are skipped, matching the DefaultValue attributes, because a reader that
            // never sees the field keeps the default anyway. A non-zero id such as 5 goes out as
            // header byte 0x08 ((1 << 3) | 0) followed by 0x05.
            if (id != 0)
            {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(id, writer);
            }
            if (role_id != 0)
            {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteUInt32(role_id, writer);
            }
            // An empty string writes nothing. A non-empty value writes header (3 << 3) | 2 = 26,
            // then the UTF-8 byte length, then the bytes.
            if(platform != ""){
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(platform, writer);
            }
            if(account_name != ""){
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(account_name, writer);
            }
            if (event_id != 0)
            {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(event_id, writer);
            }
            if(user_ip != ""){
            ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
            ProtoWriter.WriteString(user_ip, writer);
            }
            if(did != ""){
            ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
            ProtoWriter.WriteString(did, writer);
            }
            if(game_version != ""){
            ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
            ProtoWriter.WriteString(game_version, writer);
            }
            if(os != ""){
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(os, writer);
            }
            if(os_version != ""){
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            ProtoWriter.WriteString(os_version, writer);
            }
            if(device_name != ""){
            ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
            ProtoWriter.WriteString(device_name, writer);
            }
            if(device_type != ""){
            ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
            ProtoWriter.WriteString(device_type, writer);
            }
            if(screen != ""){
            ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
            ProtoWriter.WriteString(screen, writer);
            }
            if(mno != ""){
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(mno, writer);
            }
            if(nm != ""){
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(nm, writer);
            }
            if (happend_time != 0)
            {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(log_time, writer);
            }
            // Last of the handled fields. Its header key (18 << 3) | 2 = 146 takes two bytes, 0x92
            // 0x01.
            if(device != ""){
            ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
            ProtoWriter.WriteString(device, writer);
            }
        }
    }
}
