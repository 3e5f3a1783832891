/*
 * Defines protobuf message classes for guild data that encode and decode themselves by hand with
 * protobuf-net's ProtoReader and ProtoWriter. Write emits a declared field only when it differs
 * from its default, and a list as one length-delimited entry per element. Read walks field headers
 * until the reader reports the end and fills the matching fields. Field numbers a class does not
 * declare are handed to LuaProtoUtility and collected in a per-instance Lua table named extend,
 * which is created on first need from the shared LuaManager environment. The list classes nest the
 * single-record classes, calling their Read and Write between StartSubItem and EndSubItem so each
 * element stays inside its own length prefix.
 */
using ProtoBuf;


namespace game_common.net_msg
{
    /// <summary>
    /// Single guild entry with two declared fields. It is also the element type of
    /// GuildListData.guild_list, so its Read often runs inside a sub-item bounded by the parent's
    /// length prefix.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildSingleData")]
    public class GuildSingleData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds values for field numbers that Read does not recognise, as a Lua table. It stays
        /// null when every field in the input is known, and Read resets it before decoding so
        /// unknown fields from an earlier decode do not carry over.
        /// </summary>
        public XLua.LuaTable extend = null; 
        /// <summary>
        /// Read and Write hardcode the same field numbers and wire types as these attributes, so a
        /// change here must be repeated in both methods.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"guild_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"guild_name"), global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
        public GuildSingleData()
        {
            // Each class sets its own MsgId in its constructor. The default branch of Read passes
            // it to LuaProtoUtility, so the Lua side receives the identifier of the message being
            // decoded.
            MsgId = 790135184;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // Only extend is reset. The declared fields are not, so a field absent from the input
            // keeps whatever value this object held before Read was called.
            extend = null;
            int fieldnumber;
            // ReadFieldHeader returns 0 at the end of the input or, for a nested message, at the
            // end of the current sub-item, and that ends the loop.
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    default:
                        // Unknown field numbers are not skipped here. The loop relies on
                        // ReadFieldItem consuming the field's value before the next
                        // ReadFieldHeader call.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created lazily and at most once per Read call, so a message
                        // holding only known fields never touches the Lua environment.
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Encodes only fields that differ from their defaults. For guild_id = 5 and guild_name =
        /// "", the output is the header byte 0x08 (field 1 shifted left by three, wire type 0 for
        /// varint) followed by 0x05. A fresh object decoding those bytes keeps guild_name as "".
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildSingleData msg = this;
            // Zero is never written, so the receiver cannot tell an explicit 0 from an absent
            // field.
            if (msg.guild_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                // WriteInt32 under a Variant header matches the TwosComplement format in the
                // attribute. A negative value is sign-extended to ten varint bytes rather than
                // zigzag encoded.
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.guild_id, writer);
            }
            // Only the exact empty string is suppressed. A non-empty name is written as header
            // 0x12 (field 2, wire type 2), then its UTF-8 byte length, then the bytes.
            if (msg.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msg.guild_name, writer);
            }
        }
    }

    /// <summary>
    /// Wraps a repeated GuildSingleData together with one integer. Each list element travels as its
    /// own field-1 entry that carries a nested message.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildListData")]
    public class GuildListData : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Same role as GuildSingleData.extend. Each nested GuildSingleData keeps a separate table
        /// for its own unknown fields.
        /// </summary>
        public XLua.LuaTable extend = null; 
        /// <summary>
        /// This repeated field has no packing option, which is why Write emits a header per element
        /// and Read loops over consecutive headers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name = @"guild_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.GuildSingleData> guild_list = new System.Collections.Generic.List<game_common.net_msg.GuildSingleData>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"max_guid_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int max_guid_id = default(int);
        public GuildListData()
        {
            MsgId = 530476916;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            // Despite its name, fieldType holds the field number just read, and TryReadFieldHeader
            // compares against it to continue the run.
            int fieldType;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        fieldType = reader.FieldNumber;
                        // The list is emptied each time this case is entered. Entries decoded from
                        // an earlier run of field 1 in the same input are therefore not kept, and
                        // only the latest contiguous run remains.
                        guild_list.Clear();
                        // A do-while is used because the outer loop has already consumed the first
                        // element's header. Each further pass is driven by TryReadFieldHeader,
                        // which advances only when the next header carries the same field number.
                        do
                        {
                            // StartSubItem reads the length prefix and limits the reader to it, so
                            // item.Read stops at the element's end instead of running on into the
                            // parent's fields. The returned token must be handed back to
                            // EndSubItem after that Read.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.GuildSingleData item = new game_common.net_msg.GuildSingleData();
                            item.Read(reader);
                            guild_list.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldType));
                        break;
                    case 2:
                        max_guid_id = reader.ReadInt32();
                        break;
                    default:
                        // As in GuildSingleData, unknown fields are collected in this message's
                        // own extend table, keyed to this class's MsgId.
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes the list elements first and max_guid_id second, in field-number order. An empty
        /// or null list contributes no bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildListData msg = this;
            // A null list is skipped rather than iterated. Read never produces null here, because
            // it only clears and fills the initialized list.
            if (msg.guild_list != null)
            {
                foreach (var item in msg.guild_list)
                {
                    // Every element gets a field-1 header with wire type String
                    // (length-delimited), even an element whose fields are all default. Such an
                    // element is written as header 0x0A and length 0, so the element count
                    // survives the round trip.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem reserves the length prefix, and EndSubItem fills it in once
                    // item.Write has produced the nested bytes. The two calls must stay paired
                    // around the Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Same skip-on-zero rule as the scalar fields in GuildSingleData.
            if (msg.max_guid_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.max_guid_id, writer);
            }
        }
    }

    /// <summary>
    /// Two-integer message with no nesting. It follows the same skip-defaults encoding and lazy
    /// extend table as the other classes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildListTotalIndex")]
    public class GuildListTotalIndex : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"total_index"), global::System.ComponentModel.DefaultValue(default(int))]
        public int total_index = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"max_guid_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int max_guid_id = default(int);
        public GuildListTotalIndex()
        {
            MsgId = 1732007537;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            // As elsewhere, only extend is reset, so total_index and max_guid_id keep their
            // previous values if the input omits them.
            extend = null;
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        total_index = reader.ReadInt32();
                        break;
                    case 2:
                        max_guid_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// For total_index = 3 and max_guid_id = 0, the output is just 0x08 0x03. The second field
        /// is left out entirely.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildListTotalIndex msg = this;
            if (msg.total_index != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.total_index, writer);
            }
            if (msg.max_guid_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.max_guid_id, writer);
            }
        }
    }

    /// <summary>
    /// Five-integer record, all varint-encoded. It serves as the element type of
    /// GuildMemPublishDataList.publish_list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemPublishData")]
    public class GuildMemPublishData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"publish_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int publish_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"item_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"item_num"), global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"publish_time"), global::System.ComponentModel.DefaultValue(default(int))]
        public int publish_time = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"player_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int player_id = default(int);
        public GuildMemPublishData()
        {
            MsgId = 2387842960;
        }
        /// <summary>
        /// Fields may arrive in any order. Each case simply overwrites its field, so if a field
        /// number repeats, the last value seen wins.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        publish_id = reader.ReadInt32();
                        break;
                    case 2:
                        item_id = reader.ReadInt32();
                        break;
                    case 3:
                        item_num = reader.ReadInt32();
                        break;
                    case 4:
                        publish_time = reader.ReadInt32();
                        break;
                    case 5:
                        player_id = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Fields are written in ascending order from 1 to 5, each only when non-zero. A record
        /// with only item_num = 2 encodes as 0x18 0x02 (field 3 shifted left by three is 24).
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildMemPublishData msg = this;
            if (msg.publish_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.publish_id, writer);
            }
            if (msg.item_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.item_id, writer);
            }
            if (msg.item_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.item_num, writer);
            }
            if (msg.publish_time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.publish_time, writer);
            }
            if (msg.player_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.player_id, writer);
            }
        }
    }

    /// <summary>
    /// A list of GuildMemPublishData plus two integer totals. The list is decoded and encoded with
    /// the same sub-item pattern as GuildListData.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildMemPublishDataList")]
    public class GuildMemPublishDataList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, Name = @"publish_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.GuildMemPublishData> publish_list = new System.Collections.Generic.List<game_common.net_msg.GuildMemPublishData>();
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"total_publish_times"), global::System.ComponentModel.DefaultValue(default(int))]
        public int total_publish_times = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"total_final_times"), global::System.ComponentModel.DefaultValue(default(int))]
        public int total_final_times = default(int);
        public GuildMemPublishDataList()
        {
            MsgId = 980465735;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            int fieldType;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        fieldType = reader.FieldNumber;
                        // As in GuildListData, the list is emptied on entering this case, before
                        // the run of field-1 entries is read.
                        publish_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A fresh element is created for each entry, so each nested Read
                            // starts from default field values and a null extend.
                            game_common.net_msg.GuildMemPublishData item = new game_common.net_msg.GuildMemPublishData();
                            item.Read(reader);
                            publish_list.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldType));
                        break;
                    case 2:
                        total_publish_times = reader.ReadInt32();
                        break;
                    case 3:
                        total_final_times = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// The two totals are written after the list. Read does not depend on that order, because
        /// it dispatches on each header's field number.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildMemPublishDataList msg = this;
            if (msg.publish_list != null)
            {
                foreach (var item in msg.publish_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (msg.total_publish_times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.total_publish_times, writer);
            }
            if (msg.total_final_times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.total_final_times, writer);
            }
        }
    }

    /// <summary>
    /// Record of two integers and two strings. It serves as the element type of
    /// GuildEliteRaceLeaderSetData.team_lists.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildEliteRaceTeamInfo")]
    public class GuildEliteRaceTeamInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"team_num"), global::System.ComponentModel.DefaultValue(default(int))]
        public int team_num = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"team_leader_player_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int team_leader_player_id = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"team_leader_name"), global::System.ComponentModel.DefaultValue("")]
        public string team_leader_name = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"guild_name"), global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
        public GuildEliteRaceTeamInfo()
        {
            MsgId = 395347982;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        team_num = reader.ReadInt32();
                        break;
                    case 2:
                        team_leader_player_id = reader.ReadInt32();
                        break;
                    case 3:
                        // ReadString reads a length-delimited UTF-8 value, so fields 3 and 4 are
                        // expected with wire type 2.
                        team_leader_name = reader.ReadString();
                        break;
                    case 4:
                        guild_name = reader.ReadString();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildEliteRaceTeamInfo msg = this;
            if (msg.team_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.team_num, writer);
            }
            if (msg.team_leader_player_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.team_leader_player_id, writer);
            }
            // The string fields 3 and 4 are written with headers 0x1A and 0x22, and each is
            // omitted when it equals "".
            if (msg.team_leader_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msg.team_leader_name, writer);
            }
            if (msg.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msg.guild_name, writer);
            }
        }
    }

    /// <summary>
    /// Holds only the repeated team list, so an instance with an empty list encodes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildEliteRaceLeaderSetData")]
    public class GuildEliteRaceLeaderSetData : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, Name = @"team_lists", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.GuildEliteRaceTeamInfo> team_lists = new System.Collections.Generic.List<game_common.net_msg.GuildEliteRaceTeamInfo>();
        public GuildEliteRaceLeaderSetData()
        {
            MsgId = 2411236541;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            int fieldType;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        fieldType = reader.FieldNumber;
                        // Emptied on entering this case, like the other list readers, so only the
                        // latest contiguous run of field 1 is kept.
                        team_lists.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.GuildEliteRaceTeamInfo item = new game_common.net_msg.GuildEliteRaceTeamInfo();
                            item.Read(reader);
                            team_lists.Add(item);
                            // EndSubItem takes the token from StartSubItem and restores the
                            // parent's boundary, so the outer loop can continue past this element.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldType));
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// Each team is written as its own field-1 length-delimited entry, using the same
        /// StartSubItem/EndSubItem pairing as GuildListData.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildEliteRaceLeaderSetData msg = this;
            if (msg.team_lists != null)
            {
                foreach (var item in msg.team_lists)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// Per-guild ranking row holding id, name, leader, value and rank. It is the element type of
    /// GuildListRankList.rank_list.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildListRank")]
    public class GuildListRank : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"guild_id"), global::System.ComponentModel.DefaultValue(default(int))]
        public int guild_id = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"guild_name"), global::System.ComponentModel.DefaultValue("")]
        public string guild_name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.Default, Name = @"leader"), global::System.ComponentModel.DefaultValue("")]
        public string leader = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"value"), global::System.ComponentModel.DefaultValue(default(int))]
        public int value = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, DataFormat = global::ProtoBuf.DataFormat.TwosComplement, Name = @"rank"), global::System.ComponentModel.DefaultValue(default(int))]
        public int rank = default(int);
        public GuildListRank()
        {
            MsgId = 974419186;
        }
        /// <summary>
        /// Integer fields 1, 4 and 5 are read as varints and string fields 2 and 3 as
        /// length-delimited UTF-8. Any other number falls through to the extend table.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        guild_id = reader.ReadInt32();
                        break;
                    case 2:
                        guild_name = reader.ReadString();
                        break;
                    case 3:
                        leader = reader.ReadString();
                        break;
                    case 4:
                        value = reader.ReadInt32();
                        break;
                    case 5:
                        rank = reader.ReadInt32();
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// The headers used are 0x08, 0x12, 0x1A, 0x20 and 0x28 for fields 1 to 5. Each is written
        /// only when its field differs from 0 or "".
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildListRank msg = this;
            if (msg.guild_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.guild_id, writer);
            }
            if (msg.guild_name != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msg.guild_name, writer);
            }
            if (msg.leader != "")
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(msg.leader, writer);
            }
            if (msg.value != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.value, writer);
            }
            if (msg.rank != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32((int)msg.rank, writer);
            }
        }
    }

    /// <summary>
    /// Holds only the repeated rank rows. The order of the list is preserved both ways, because
    /// Read appends entries in the order they arrive and Write emits them in list order.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GuildListRankList")]
    public class GuildListRankList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<game_common.net_msg.GuildListRank> rank_list = new System.Collections.Generic.List<game_common.net_msg.GuildListRank>();
        public GuildListRankList()
        {
            MsgId = 1942964065;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            int fieldType;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        fieldType = reader.FieldNumber;
                        // Emptied on entering this case, so only the latest contiguous run of
                        // field-1 rows is kept.
                        rank_list.Clear();
                        do
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            game_common.net_msg.GuildListRank item = new game_common.net_msg.GuildListRank();
                            item.Read(reader);
                            rank_list.Add(item);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        } while (reader.TryReadFieldHeader(fieldType));
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        /// <summary>
        /// An empty or null rank_list produces no output, which a reader decodes back to an empty
        /// list.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            GuildListRankList msg = this;
            if (msg.rank_list != null)
            {
                foreach (var item in msg.rank_list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    item.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
        }
    }

    /// <summary>
    /// Repeated plain strings rather than nested messages, so no sub-item tokens are needed to read
    /// or write them.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"TopGuildCombatRank")]
    public class TopGuildCombatRank : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend = null; 
        [global::ProtoBuf.ProtoMember(1, Name = @"guild_name_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> guild_name_list = new System.Collections.Generic.List<string>();
        public TopGuildCombatRank()
        {
            MsgId = 2300757685;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend = null;
            int fieldnumber;
            int fieldType;
            while ((fieldnumber = reader.ReadFieldHeader()) > 0)
            {
                switch (fieldnumber)
                {
                    case 1:
                        // The field number is kept so the loop below continues only while the next
                        // header is also field 1.
                        fieldType = reader.FieldNumber;
                        guild_name_list.Clear();
                        do
                        {
                            // Each string is its own field-1 entry, and the loop keeps appending
                            // while the next header matches. For example, the entries "A" and "B"
                            // followed by the end of input yield a two-element list.
                            guild_name_list.Add(reader.ReadString());
                        } while (reader.TryReadFieldHeader(fieldType));
                        break;
                    default:
                        XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (this.extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
                        }                        
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldnumber);
                        break;
                }
            }
        }
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            TopGuildCombatRank msg = this;
            // A null list writes nothing. Read never sets it to null, since it only clears and
            // appends.
            if (msg.guild_name_list != null)
            {
                foreach (var item in msg.guild_name_list)
                {
                    // Each name becomes its own length-delimited field-1 entry, including an empty
                    // string, which is written as header 0x0A and length 0 and so keeps its place
                    // in the list. Scalar string fields elsewhere in this file are omitted when
                    // empty.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.ProtoWriter.WriteString(item, writer);
                }
            }
        }
    }

}
