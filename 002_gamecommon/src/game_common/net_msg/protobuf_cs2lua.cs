/*
 * Defines protobuf message classes for role creation, account lookup and player-name checks. Each
 * class derives from ProtoBuf.Net.Msg and sets its own MsgId in the constructor. Every class
 * serializes itself by hand: Write emits each declared field in ascending field-number order and
 * skips values equal to their default, and Read loops over field headers and assigns each known
 * number to its field. Field numbers a class does not declare are passed to LuaProtoUtility and
 * collected in a per-instance Lua table, extend, which is created the first time one is needed,
 * from the shared LuaManager environment. MsgSuperFindCallBackByPlayerId embeds a
 * MsgDbFindAccountCallBack as a length-delimited sub-message and delegates to that instance's own
 * Read and Write.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Carries the outcome of a role-creation request in six optional fields. Because nothing is
    /// required, a field that does not appear in the stream simply keeps whatever value the
    /// instance already holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgResponseCreateRoleResult")]
    public class MsgResponseCreateRoleResult : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds, as a Lua table, every field whose number Read does not recognize. It is null when
        /// no such field arrived, because Read clears it first and creates it only on the first
        /// unknown field. Write never serializes it.
        /// </summary>
        public global::XLua.LuaTable extend;


        public MsgResponseCreateRoleResult()
        {
            // The id is assigned on every new instance and Read never changes it. The same value
            // is passed with each unknown field to LuaProtoUtility, so the Lua side knows which
            // message type the field belongs to.
            this.MsgId = 1576290851;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint player_id = default(uint);
        /// <summary>
        /// Declaration order does not shape the wire format. Read and Write handle field numbers
        /// explicitly, and Write emits verifycode (3) before player_name (4) even though they are
        /// declared the other way round.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string player_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int verifycode = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"relogincode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int relogincode = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"logined_server_fore_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint logined_server_fore_id = default(uint);
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Clearing extend first drops unknown fields left over from an earlier Read on a
            // reused instance. The declared fields are not reset, so a field missing from this
            // stream keeps its previous value.
            this.extend = null;
            int num;
            // ReadFieldHeader yields the next field number, or zero or less at the end of the
            // message or enclosing sub-item, and that ends the loop. Each case assigns its field,
            // so if the same number appears twice the last occurrence wins.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.result = reader.ReadInt32();
                        break;
                    case 2:
                        // player_id arrives as an unsigned varint. For example, 300 is the two
                        // bytes 0xAC 0x02 and decodes back to 300.
                        this.player_id = reader.ReadUInt32();
                        break;
                    case 3:
                        this.verifycode = reader.ReadInt32();
                        break;
                    case 4:
                        this.player_name = reader.ReadString();
                        break;
                    case 5:
                        this.relogincode = reader.ReadInt32();
                        break;
                    case 6:
                        this.logined_server_fore_id = reader.ReadUInt32();
                        break;
                    default:
                        // The Lua environment is fetched only on this path, so a message that
                        // contains only known fields never touches LuaManager.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            // The table is created at most once per Read and is tied to this
                            // class's MsgId, so several unknown fields in one message accumulate
                            // in the same table.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        // The loop asks for the next header right after this call, so
                        // ReadFieldItem has to leave the reader positioned past this field's
                        // payload, otherwise the next header would be read from the middle of the
                        // data.
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Zero is not written at all. A receiver decoding into a fresh instance still sees 0
            // through the field initializer, so a result of 0 costs no bytes.
            if (result != default(int))
            {
                // The header is (field number << 3) | wire type, so field 1 with Variant (0) is
                // the single byte 0x08.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                // With the TwosComplement format negative values are not zigzag-encoded. For
                // example, -1 is written as a sign-extended varint of ten bytes, while 1 takes a
                // single byte.
                global::ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
            if (player_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(player_id, writer);
            }
            if (verifycode != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(verifycode, writer);
            }
            // Only an empty string is skipped. A non-empty name goes out as field 4,
            // length-delimited (wire type 2), with header (4 << 3) | 2 = 34.
            if (player_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            if (relogincode != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(relogincode, writer);
            }
            if (logined_server_fore_id != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                // This is the last field written. Anything gathered in extend during Read is not
                // part of the output.
                global::ProtoBuf.ProtoWriter.WriteUInt32(logined_server_fore_id, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Account lookup request with eight optional fields numbered 1 to 8 with no gaps: four
    /// strings, two signed integers and two unsigned integers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqDbFindAccount")]
    public class MsgReqDbFindAccount : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives any field number other than 1 to 8 that shows up during Read.
        /// </summary>
        public global::XLua.LuaTable extend;


        public MsgReqDbFindAccount()
        {
            // The id is set here and nowhere else in the class, so a message built by the
            // constructor and then filled by Read keeps it.
            this.MsgId = 1050183250;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string user_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int world_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string platform_id = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int host_id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"v_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string v_user_name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"selplayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint selplayerid = default(uint);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"foreserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint foreserverid = default(uint);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string ip = "";
        /// <summary>
        /// Here the field numbers follow declaration order, so the switch cases line up one to one
        /// with the declared members.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // ReadString replaces the current value. An empty string on the wire
                        // decodes to an empty string, which matches the default.
                        this.user_name = reader.ReadString();
                        break;
                    case 2:
                        this.world_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.platform_id = reader.ReadString();
                        break;
                    case 4:
                        this.host_id = reader.ReadInt32();
                        break;
                    case 5:
                        this.v_user_name = reader.ReadString();
                        break;
                    case 6:
                        this.selplayerid = reader.ReadUInt32();
                        break;
                    case 7:
                        this.foreserverid = reader.ReadUInt32();
                        break;
                    case 8:
                        this.ip = reader.ReadString();
                        break;
                    default:
                        // Unknown numbers, such as a field 9 sent by a newer peer, take this path
                        // instead of failing the read.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // user_name as field 1 with wire type 2 gets the header byte 0x0A. An empty name is
            // omitted entirely.
            if (user_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }
            if (world_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(world_id, writer);
            }
            if (platform_id != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(platform_id, writer);
            }
            if (host_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(host_id, writer);
            }
            if (v_user_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(v_user_name, writer);
            }
            // Unsigned fields are compared with default(uint). Values above int.MaxValue still
            // encode compactly: 4294967295 is a five-byte varint.
            if (selplayerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(selplayerid, writer);
            }
            if (foreserverid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(foreserverid, writer);
            }
            // ip is written last, as field 8, with header (8 << 3) | 2 = 66.
            if (ip != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(ip, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Account lookup keyed by a player id instead of a user name, with a world id and a host id.
    /// It has three fields.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqDbFindAccountByPlayerId")]
    public class MsgReqDbFindAccountByPlayerId : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;


        public MsgReqDbFindAccountByPlayerId()
        {
            // Because the id is fixed per class, every instance of this request type reports the
            // same MsgId to the Msg base and to the Lua helpers.
            this.MsgId = 2548168074;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(uint))]
        public uint playerid = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"world_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int world_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int host_id = default(int);
        /// <summary>
        /// Fields may arrive in any order. Each header is matched on its own, so an int field 3
        /// followed by field 1 still fills host_id and playerid correctly.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // ReadUInt32 reads the varint as unsigned, so a playerid above
                        // int.MaxValue keeps its full value.
                        this.playerid = reader.ReadUInt32();
                        break;
                    case 2:
                        this.world_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.host_id = reader.ReadInt32();
                        break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // If all three fields are zero, Write emits nothing and the body is empty. Decoding
            // that into a fresh instance gives back all zeros.
            if (playerid != default(uint))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (world_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(world_id, writer);
            }
            if (host_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(host_id, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Result of an account lookup. Flags such as has_role, no_valid_role and is_ip_forbidden
    /// travel as plain int32 rather than bool, so any nonzero value, for example 2, is written and
    /// read back unchanged.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDbFindAccountCallBack")]
    public class MsgDbFindAccountCallBack : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;


        public MsgDbFindAccountCallBack()
        {
            this.MsgId = 2112950984;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string user_name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int account_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int host_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"has_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int has_role = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"account_db_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int account_db_index = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"no_valid_role", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int no_valid_role = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"is_ip_forbidden", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_ip_forbidden = default(int);
        /// <summary>
        /// Besides being decoded on its own, this Read is also called by
        /// MsgSuperFindCallBackByPlayerId inside a sub-item. In that case ReadFieldHeader stops at
        /// the end of the sub-item, not at the end of the outer message.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // When called as an embedded message, this clears only the inner instance's extend.
            // The outer message's table is separate.
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.user_name = reader.ReadString();
                        break;
                    case 2:
                        this.account_id = reader.ReadInt32();
                        break;
                    case 3:
                        this.host_id = reader.ReadInt32();
                        break;
                    case 4:
                        this.has_role = reader.ReadInt32();
                        break;
                    case 5:
                        this.account_db_index = reader.ReadInt32();
                        break;
                    case 6:
                        this.no_valid_role = reader.ReadInt32();
                        break;
                    case 7:
                        this.is_ip_forbidden = reader.ReadInt32();
                        break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            // When this message is embedded, unknown fields are stored under this
                            // class's MsgId, not the outer wrapper's.
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // Fields are written in ascending number order from 1 to 7. Each is guarded by its own
            // default check, so any subset may be present.
            if (user_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }
            if (account_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(account_id, writer);
            }
            if (host_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(host_id, writer);
            }
            // A has_role of 1 costs two bytes: header 0x20 ((4 << 3) | 0) and value 0x01.
            if (has_role != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(has_role, writer);
            }
            if (account_db_index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(account_db_index, writer);
            }
            if (no_valid_role != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(no_valid_role, writer);
            }
            // is_ip_forbidden is written only when nonzero, so 0 and an absent field look the same
            // on the wire.
            if (is_ip_forbidden != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_ip_forbidden, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Wraps a MsgDbFindAccountCallBack together with platform_id and v_user_name strings, so one
    /// message carries the lookup result plus those two strings.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSuperFindCallBackByPlayerId")]
    public class MsgSuperFindCallBackByPlayerId : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;


        public MsgSuperFindCallBackByPlayerId()
        {
            this.MsgId = 705551182;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public global::game_common.net_msg.MsgDbFindAccountCallBack info = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"platform_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string platform_id = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"v_user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string v_user_name = "";
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read loop stops at the end of the embedded
                            // message. The token it returns must be handed back to EndSubItem.
                            var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                            // An existing info is reused rather than replaced. A second field 1,
                            // or a Read on a reused wrapper, therefore merges into the previous
                            // values, and inner fields the new bytes leave out keep their old
                            // contents.
                            if (info == null)
                                info = new global::game_common.net_msg.MsgDbFindAccountCallBack();
                            // The nested Read clears info.extend and sends unknown inner numbers
                            // into a table tied to the inner class's MsgId.
                            this.info.Read(reader);
                            // EndSubItem closes the scope opened by StartSubItem, so reading
                            // continues with the outer message's remaining fields, such as
                            // platform_id.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        }
                        break;
                    case 2:
                        // platform_id and v_user_name are plain strings at the outer level. They
                        // are separate from any strings inside info.
                        this.platform_id = reader.ReadString();
                        break;
                    case 3:
                        this.v_user_name = reader.ReadString();
                        break;
                    default:
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // When info is null the whole field is omitted. An info whose fields are all defaults
            // still produces a header and a zero length, the two bytes 0x0A 0x00.
            if (info != null)
            {
                // Wire type String marks the field as length-delimited, the same form protobuf
                // uses for embedded messages as well as text.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // The body's length is not known until info.Write has run. EndSubItem completes
                // the length prefix for the bytes written between the two calls.
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                this.info.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // Outer strings are written after the sub-message, keeping ascending field order: 1,
            // then 2, then 3.
            if (platform_id != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(platform_id, writer);
            }
            if (v_user_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(v_user_name, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Name-check request carrying the proposed player_name plus character attributes and account
    /// identifiers.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqSvcCheckPlayerName")]
    public class MsgReqSvcCheckPlayerName : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;


        public MsgReqSvcCheckPlayerName()
        {
            this.MsgId = 3371155330;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string player_name = "";
        /// <summary>
        /// Field numbers skip 2: player_name is 1 and host_id is 3.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int host_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int model_id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sex = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int career = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int account_id = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"account_db_index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int account_db_index = default(int);
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    // There is no case 2, so a field 2 on the wire falls to the default branch and
                    // ends up in extend rather than in any named field.
                    case 1:
                        this.player_name = reader.ReadString();
                        break;
                    case 3:
                        this.host_id = reader.ReadInt32();
                        break;
                    case 4:
                        this.model_id = reader.ReadInt32();
                        break;
                    case 5:
                        this.sex = reader.ReadInt32();
                        break;
                    case 6:
                        this.career = reader.ReadInt32();
                        break;
                    case 7:
                        this.account_id = reader.ReadInt32();
                        break;
                    case 8:
                        this.account_db_index = reader.ReadInt32();
                        break;
                    default:
                        // Any field number other than 1 and 3 to 8 reaches this branch, including
                        // 2.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // player_name is field 1 with header 0x0A. An empty name is not written, so the
            // receiver gets an empty string from its initializer.
            if (player_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            if (host_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(host_id, writer);
            }
            if (model_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            // sex and career are plain ints and a value of 0 is not written. Whatever 0 means for
            // these attributes is indistinguishable from an absent field.
            if (sex != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
            if (career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
            if (account_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(account_id, writer);
            }
            // account_db_index closes the message as field 8. As field 8 with Variant (0) it has
            // the header (8 << 3) | 0 = 64.
            if (account_db_index != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(account_db_index, writer);
            }
        }
    }
}

namespace game_common.net_msg
{
    /// <summary>
    /// Reply to the name check. Fields 1 and 3 to 6 have the same numbers and types as in the
    /// request, and field 2, which the request does not use, carries is_available.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgReqSvcCheckPlayerNameCallBack")]
    public class MsgReqSvcCheckPlayerNameCallBack : ProtoBuf.Net.Msg
    {
        public global::XLua.LuaTable extend;


        public MsgReqSvcCheckPlayerNameCallBack()
        {
            this.MsgId = 3655929581;
        }
        

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string player_name = "";
        /// <summary>
        /// is_available is an int32 and Write omits it when it is 0. A receiver therefore cannot
        /// tell an explicit 0 from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"is_available", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int is_available = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"host_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int host_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"model_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int model_id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int sex = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int career = default(int);
        /// <summary>
        /// Unlike the request, this Read handles field 2 directly, so is_available is assigned
        /// rather than sent to extend.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            this.extend = null;
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        this.player_name = reader.ReadString();
                        break;
                    case 2:
                        // Any int32 is accepted here. The code does not limit is_available to 0
                        // and 1.
                        this.is_available = reader.ReadInt32();
                        break;
                    case 3:
                        this.host_id = reader.ReadInt32();
                        break;
                    case 4:
                        this.model_id = reader.ReadInt32();
                        break;
                    case 5:
                        this.sex = reader.ReadInt32();
                        break;
                    case 6:
                        this.career = reader.ReadInt32();
                        break;
                    default:
                        // In this class the unknown-field branch covers every number except 1 to
                        // 6.
                        var luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
                        break;
                }
            }
        }
        /// <summary>
        /// Write mirrors Read's numbering, emitting fields 1 to 6 in order and skipping defaults.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (player_name != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(player_name, writer);
            }
            if (is_available != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_available, writer);
            }
            if (host_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(host_id, writer);
            }
            if (model_id != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(model_id, writer);
            }
            if (sex != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(sex, writer);
            }
            // career is the last field written. Because extend is not written, unknown fields
            // gathered by Read are not part of the reply's output.
            if (career != default(int))
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(career, writer);
            }
        }
    }
}
