/*
 * Defines protobuf message classes that hand-write their own field-by-field decoding and encoding
 * on top of ProtoBuf.Net.Msg instead of relying on attribute-driven serialization. Each
 * constructor sets a fixed MsgId. Write emits, in ascending field-number order, only the fields
 * whose value differs from zero or the empty string. Read loops over field headers until the
 * reader reports none left, assigning recognised field numbers through a switch. Any other field
 * number is passed, together with the MsgId, to LuaProtoUtility and collected in the per-instance
 * Lua table extend, which Read clears first and creates only when needed.
 * MsgPlayerRequestChangeLineJoin is the only class that nests another message, a Point3, written
 * and read inside a sub-item bracket.
 */
namespace game_common.net_msg
{
    /// <summary>
    /// Carries three uint varint fields, a nested Point3 and dest_map_id under field numbers 1 to
    /// 5. pos is the only reference-typed field and may stay null, which Write treats as absent.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerRequestChangeLineJoin")]
    public class MsgPlayerRequestChangeLineJoin : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Filled only by Read's default case with fields whose numbers the switch does not list.
        /// It stays null when every field in the last decoded stream was known. Write never sends
        /// its contents, so any value kept here is lost when the message is re-encoded.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// The DefaultValue of 0 matches the value Write leaves out, so a sender that writes 0 and
        /// one that omits field 1 decode to the same playerid.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"destsceneid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint destsceneid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint verifycode;

        /// <summary>
        /// Null means absent. Write skips the field only on null, so a Point3 whose coordinates are
        /// all zero still gets a field header and length prefix as long as the reference is set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public game_common.net_msg.Point3 pos;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dest_map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint dest_map_id;

        /// <summary>
        /// Every instance gets the same fixed MsgId. Read passes it to the Lua helpers when
        /// creating and filling extend.
        /// </summary>
        public MsgPlayerRequestChangeLineJoin()
        {
            MsgId = 305061045;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared first so a table left by an earlier Read on a reused instance does not mix
            // with this stream's unknown fields. The declared fields are not reset here and keep
            // their earlier values when the new stream omits them.
            extend = null;
            while(true)
            {
                // ReadFieldHeader returns 0 once the current message or sub-item has no more
                // fields, which ends the loop. Fields may arrive in any order, and a field number
                // seen twice overwrites the earlier value, so the last occurrence wins.
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 2:{
                        destsceneid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        verifycode = reader.ReadUInt32();
                        break;
                    }   
                    case 4:{
                        // StartSubItem consumes the length prefix and limits reading to the nested
                        // bytes, so pos.Read stops at the end of the Point3 and does not run into
                        // the outer message's later fields. The returned token must be handed back
                        // to EndSubItem.
                        var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                        // An existing Point3 is reused rather than replaced. On a reused instance,
                        // or when field 4 appears twice, what pos holds afterwards therefore
                        // depends on how Point3.Read treats values already set.
                        if (pos == null) pos = new Point3();
                        pos.Read(reader);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        break;
                    }   
                    case 5:{
                        dest_map_id = reader.ReadUInt32();
                        break;
                    }   
                
                    // The Lua table is created on the first unknown field and reused for the rest.
                    // A stream containing only fields 1 to 5 never touches LuaManager at all.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Each field is guarded by a default-value test. For example, playerid = 300 alone
        /// produces header byte 0x08 ((1 &lt;&lt; 3) | varint 0) followed by varint bytes 0xAC
        /// 0x02. An instance with all numbers zero and pos null writes nothing.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (destsceneid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(destsceneid, writer);
            }
            if (verifycode != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(verifycode, writer);
            }
            // The header is (4 << 3) | 2 = 0x22, the length-delimited wire type. StartSubItem and
            // EndSubItem together produce the length prefix around whatever pos.Write emits, so
            // the two calls must pair through the same token.
            if (pos != null)    {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                var token = global::ProtoBuf.ProtoWriter.StartSubItem(pos, writer);
                pos.Write(writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            // dest_map_id = 7 appends 0x28 0x07, since (5 << 3) | 0 = 0x28 and any value below 128
            // fits in one varint byte.
            if (dest_map_id != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(dest_map_id, writer);
            }
        }
    }

    /// <summary>
    /// Three uint varint fields, playerid, destplayerid and verifycode, with no nested message. The
    /// decode and encode shape is the same as in MsgPlayerRequestChangeLineJoin minus the sub-item
    /// handling.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerJumpLine")]
    public class MsgPlayerJumpLine : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds only fields with numbers other than 1 to 3 from the last Read. It is null if there
        /// were none, and Write ignores it.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"destplayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint destplayerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"verifycode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint verifycode;

        /// <summary>
        /// Fixed MsgId shared by all instances. Read forwards it to LuaProtoUtility for unknown
        /// fields.
        /// </summary>
        public MsgPlayerJumpLine()
        {
            MsgId = 1834251061;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Reset before the loop. playerid, destplayerid and verifycode are not reset, so
            // reusing an instance for a stream that omits one of them leaves the previous value in
            // place.
            extend = null;
            while(true)
            {
                // A header of 0 or less means the message body is exhausted. Known numbers can
                // repeat, and the later value replaces the earlier one.
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 2:{
                        destplayerid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        verifycode = reader.ReadUInt32();
                        break;
                    }   
                
                    // Any number outside 1 to 3 lands here, including numbers a newer sender may
                    // add. The Lua table is built once per Read, on the first such field.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// destplayerid = 5 with the other fields zero encodes as just 0x10 0x05: header (2
        /// &lt;&lt; 3) | 0 followed by a one-byte varint.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (destplayerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(destplayerid, writer);
            }
            if (verifycode != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(verifycode, writer);
            }
        }
    }
    
    /// <summary>
    /// Three uint varint fields: playerid, toserverid and toplayerid. Every value is a plain
    /// number, and zero is never put on the wire.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgPlayerWillChangeLine")]
    public class MsgPlayerWillChangeLine : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives unknown fields from Read. It is null when all fields were 1 to 3 and is not
        /// written back out.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"toserverid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint toserverid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"toplayerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint toplayerid;

        /// <summary>
        /// All instances share this MsgId, which Read also passes to the Lua helpers.
        /// </summary>
        public MsgPlayerWillChangeLine()
        {
            MsgId = 3066900162;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared. The three uint fields keep prior contents unless the stream
            // sets them again.
            extend = null;
            while(true)
            {
                // The loop ends when ReadFieldHeader returns 0 at the end of the message.
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 2:{
                        toserverid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        toplayerid = reader.ReadUInt32();
                        break;
                    }   
                
                    // Unrecognised numbers are forwarded to LuaProtoUtility.ReadFieldItem with the
                    // lazily created table and this message's MsgId.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fields go out in the order 1, 2, 3. For example, toserverid = 200 and toplayerid = 1
        /// give 0x10 0xC8 0x01 0x18 0x01, because 200 needs two varint bytes.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (toserverid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(toserverid, writer);
            }
            if (toplayerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(toplayerid, writer);
            }
        }
    }

    /// <summary>
    /// Holds a single uint field, playerid, under number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgClientDirectRelogin")]
    public class MsgClientDirectRelogin : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Stays null unless the incoming stream carried a field number other than 1.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        /// <summary>
        /// Fixed MsgId for every instance.
        /// </summary>
        public MsgClientDirectRelogin()
        {
            MsgId = 3940213491;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared so unknown fields from an earlier decode do not survive into this one.
            extend = null;
            while(true)
            {
                // A stream containing only field 1, or nothing, ends the loop at the first header
                // of 0 following it.
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                
                    // Every number except 1 goes to the Lua table, which is created on demand.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// With one field, an instance whose playerid is 0 encodes to an empty body, and Read turns
        /// that empty body back into playerid 0 on a fresh instance.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
        }
    }

    /// <summary>
    /// Same layout as MsgClientDirectRelogin, one uint playerid under field 1, but with its own
    /// MsgId so the two are told apart.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNotfiyGGSecurityLogin")]
    public class MsgNotfiyGGSecurityLogin : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects fields other than number 1 from Read. It is not serialized by Write.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        /// <summary>
        /// This MsgId is what separates the message from the other single-playerid classes here.
        /// </summary>
        public MsgNotfiyGGSecurityLogin()
        {
            MsgId = 2429927048;
        }

        /// <summary>
        /// Only extend is cleared up front. playerid keeps its old value if the stream lacks field
        /// 1.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                
                    // Field numbers other than 1 are handed to LuaProtoUtility, and extend is
                    // created on the first one.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// playerid = 1 encodes as 0x08 0x01, and playerid = 0 encodes as nothing at all.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
        }
    }

    /// <summary>
    /// Holds one signed int field, bak_server_id, under number 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgNoticeServerBeBak")]
    public class MsgNoticeServerBeBak : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;

        /// <summary>
        /// Signed, unlike the uint ids elsewhere here. With TwosComplement a negative value becomes
        /// a ten-byte varint; for example, -1 is written as nine 0xFF bytes followed by 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"bak_server_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int bak_server_id;

        /// <summary>
        /// Fixed MsgId for this class.
        /// </summary>
        public MsgNoticeServerBeBak()
        {
            MsgId = 2799983304;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared before decoding. bak_server_id is not reset.
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        // ReadInt32 reads the varint back as a signed 32-bit value, so the
                        // ten-byte form of -1 returns -1.
                        bak_server_id = reader.ReadInt32();
                        break;
                    }   
                
                    // Numbers other than 1 go to the Lua side, with extend created on first use.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The test is != 0 rather than > 0, so negative ids are sent. Only exactly 0 is left
            // off the wire.
            if (bak_server_id != 0){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(bak_server_id, writer);
            }
        }
    }

    /// <summary>
    /// Ten fields mixing strings, uints and signed ints. Strings use the length-delimited wire type
    /// and numbers use varint.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRequestPay")]
    public class MsgRequestPay : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds any field numbered outside 1 to 10 from the last Read. Write drops it.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Initialised to "" so a fresh instance matches the DefaultValue, and Write's != "" test
        /// skips the field until something non-empty is assigned.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderid = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username = "";

        /// <summary>
        /// summoney and sumgamemoney are uint. pay_money, product_id and is_first_buy_product below
        /// are int, so only those three can carry negative values.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"summoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint summoney;

        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sumgamemoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sumgamemoney;

        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"sign", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string sign = "";

        /// <summary>
        /// Declared int here, while MsgRelyPay declares its product_id as uint. Code copying values
        /// between the two must convert explicitly.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int product_id;

        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"call_back_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string call_back_info = "";

        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"pay_money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pay_money;

        /// <summary>
        /// An int rather than a bool. Write sends any non-zero value, and Read accepts whatever
        /// number arrives.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"is_first_buy_product", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int is_first_buy_product;

        /// <summary>
        /// Fixed MsgId for this class.
        /// </summary>
        public MsgRequestPay()
        {
            MsgId = 3515459000;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is cleared. The string fields keep earlier text on a reused instance
            // when the stream omits them.
            extend = null;
            while(true)
            {
                // Headers can come in any order. The switch routes each one by number, and the
                // loop ends on 0.
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    // ReadString reads a length prefix and then that many UTF-8 bytes. A repeated
                    // field 1 replaces the earlier orderid.
                    case 1:{
                        orderid = reader.ReadString();
                        break;
                    }   
                    case 2:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        username = reader.ReadString();
                        break;
                    }   
                    case 4:{
                        summoney = reader.ReadUInt32();
                        break;
                    }   
                    case 5:{
                        sumgamemoney = reader.ReadUInt32();
                        break;
                    }   
                    case 6:{
                        sign = reader.ReadString();
                        break;
                    }   
                    case 7:{
                        product_id = reader.ReadInt32();
                        break;
                    }   
                    case 8:{
                        call_back_info = reader.ReadString();
                        break;
                    }   
                    case 9:{
                        pay_money = reader.ReadInt32();
                        break;
                    }   
                    case 10:{
                        is_first_buy_product = reader.ReadInt32();
                        break;
                    }   
                
                    // Field numbers above 10, or any not listed, are passed to LuaProtoUtility and
                    // collected in extend.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Emits fields 1 through 10 in order. For example, is_first_buy_product = 1 contributes
        /// 0x50 0x01, since (10 &lt;&lt; 3) | 0 = 80 = 0x50.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            // The comparison with "" is by value. An empty orderid is left out entirely, so the
            // receiver sees it as the default "".
            if (orderid != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(orderid, writer);
            }
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (username != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(username, writer);
            }
            if (summoney != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(summoney, writer);
            }
            if (sumgamemoney != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(sumgamemoney, writer);
            }
            // sign = "ab" writes 0x32 (field 6, wire type 2), then length 0x02, then the two
            // bytes.
            if (sign != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(sign, writer);
            }
            if (product_id != 0){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(product_id, writer);
            }
            if (call_back_info != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(call_back_info, writer);
            }
            // Like the other int fields, pay_money is sent whenever it is non-zero, including
            // negative amounts.
            if (pay_money != 0){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(pay_money, writer);
            }
            if (is_first_buy_product != 0){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(is_first_buy_product, writer);
            }
        }
    }

    /// <summary>
    /// Four fields: orderid, playerid, product_id and user_name. Strings are length-delimited and
    /// the two numbers are uint varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgRelyPay")]
    public class MsgRelyPay : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Stays null unless Read met a field number outside 1 to 4.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"orderid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string orderid = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        /// <summary>
        /// uint here, so a negative product_id from MsgRequestPay has no direct representation in
        /// this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"product_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint product_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"user_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string user_name = "";

        /// <summary>
        /// Fixed MsgId shared by all instances.
        /// </summary>
        public MsgRelyPay()
        {
            MsgId = 1433939620;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared at the start of each decode. The four declared fields are not reset.
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        orderid = reader.ReadString();
                        break;
                    }   
                    case 2:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        product_id = reader.ReadUInt32();
                        break;
                    }   
                    case 4:{
                        user_name = reader.ReadString();
                        break;
                    }   
                
                    // Unknown numbers are routed to the Lua table created on first need.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Strings are tested against "" and numbers against 0u, and only fields passing their test
        /// are written, in order 1 to 4.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (orderid != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(orderid, writer);
            }
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (product_id != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(product_id, writer);
            }
            // user_name uses field 4 with wire type 2, header 0x22. The same field name appears as
            // username in MsgRequestPay and MsgTellPayServerPlayerJoin.
            if (user_name != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(user_name, writer);
            }
        }
    }

    /// <summary>
    /// Three fields: username as a length-delimited string, then playerid and sumgamemoney as uint
    /// varints.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgTellPayServerPlayerJoin")]
    public class MsgTellPayServerPlayerJoin : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Receives fields numbered outside 1 to 3. It is not written back.
        /// </summary>
        public XLua.LuaTable extend;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"username", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string username = "";

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"playerid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint playerid;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sumgamemoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint sumgamemoney;

        /// <summary>
        /// Fixed MsgId for this class.
        /// </summary>
        public MsgTellPayServerPlayerJoin()
        {
            MsgId = 2124574738;
        }

        /// <summary>
        /// Decodes until the end-of-message header. Fields not present keep whatever the instance
        /// held before.
        /// </summary>
        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        username = reader.ReadString();
                        break;
                    }   
                    case 2:{
                        playerid = reader.ReadUInt32();
                        break;
                    }   
                    case 3:{
                        sumgamemoney = reader.ReadUInt32();
                        break;
                    }   
                
                    // Any number other than 1 to 3 is passed to LuaProtoUtility together with this
                    // MsgId.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A fresh instance with only playerid = 10 set writes 0x10 0x0A. username stays "" and is
        /// skipped.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (username != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(username, writer);
            }
            if (playerid != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(playerid, writer);
            }
            if (sumgamemoney != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(sumgamemoney, writer);
            }
        }
    }

    /// <summary>
    /// Two numeric fields, server_sec as uint and server_mill as ulong, both varint-encoded.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBroadcastServerTime")]
    public class MsgBroadcastServerTime : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Null unless the stream carried a field number other than 1 or 2.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"server_sec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint server_sec;

        /// <summary>
        /// A 64-bit value read and written with the 64-bit varint calls. For example, 1000 encodes
        /// as 0xE8 0x07, and a value at the top of the range takes ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"server_mill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(ulong))]
        public ulong server_mill;

        /// <summary>
        /// Fixed MsgId shared by every instance.
        /// </summary>
        public MsgBroadcastServerTime()
        {
            MsgId = 1471738639;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Cleared per decode. server_sec and server_mill persist if absent.
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        server_sec = reader.ReadUInt32();
                        break;
                    }   
                    case 2:{
                        // ReadUInt64 matches the WriteUInt64 in Write, so values above the uint
                        // range survive a round trip.
                        server_mill = reader.ReadUInt64();
                        break;
                    }   
                
                    // Field numbers other than 1 and 2 go to the lazily created Lua table.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (server_sec != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(server_sec, writer);
            }
            // Compared with 0ul. A zero value is omitted and decodes back as the field default.
            if (server_mill != 0ul){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt64(server_mill, writer);
            }
        }
    }

    /// <summary>
    /// Four fields: use_player_id and effect_map_id as uint, buff_id as signed int, and
    /// use_player_name as a string.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MsgBroadcastServerUseWorldCelebrate")]
    public class MsgBroadcastServerUseWorldCelebrate : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Collects fields numbered outside 1 to 4. Write does not emit it.
        /// </summary>
        public XLua.LuaTable extend;

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"use_player_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint use_player_id;

        /// <summary>
        /// Signed, so a negative buff_id is written as a ten-byte varint, while the two uint fields
        /// never need more than five bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"buff_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int buff_id;

        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"effect_map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint effect_map_id;

        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"use_player_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string use_player_name = "";

        /// <summary>
        /// Fixed MsgId for this class.
        /// </summary>
        public MsgBroadcastServerUseWorldCelebrate()
        {
            MsgId = 2697327443;
        }

        public override void Read(global::ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. use_player_name keeps its earlier text on a reused instance if
            // field 4 is absent.
            extend = null;
            while(true)
            {
                int field_number = reader.ReadFieldHeader();
                if (field_number<=0) break;
                switch (field_number)
                {
                    case 1:{
                        use_player_id = reader.ReadUInt32();
                        break;
                    }   
                    case 2:{
                        buff_id = reader.ReadInt32();
                        break;
                    }   
                    case 3:{
                        effect_map_id = reader.ReadUInt32();
                        break;
                    }   
                    case 4:{
                        use_player_name = reader.ReadString();
                        break;
                    }   
                
                    // Numbers outside 1 to 4 are handed to LuaProtoUtility, and extend is created
                    // on first use.
                    default:{
                        var env = LuaManager.Instance.LuaEnv;
                        if (extend==null) extend = LuaProtoUtility.CreateLuaTable(env.L, env.translator, MsgId);
                        LuaProtoUtility.ReadFieldItem(env.L, reader, env.translator, extend, MsgId, field_number);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes fields 1 to 4 in order. For example, buff_id = 3 alone gives 0x10 0x03.
        /// </summary>
        public override void Write(global::ProtoBuf.ProtoWriter writer)
        {
            if (use_player_id != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(use_player_id, writer);
            }
            if (buff_id != 0){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteInt32(buff_id, writer);
            }
            if (effect_map_id != 0u){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
                global::ProtoBuf.ProtoWriter.WriteUInt32(effect_map_id, writer);
            }
            // use_player_name = "x" writes 0x22, length 0x01 and the single byte. An empty name is
            // omitted.
            if (use_player_name != ""){
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.ProtoWriter.WriteString(use_player_name, writer);
            }
        }
    }
}
