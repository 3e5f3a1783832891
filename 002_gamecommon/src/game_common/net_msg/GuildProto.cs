/*
 * Defines the protobuf messages for guild merging and guild publishing, each deriving from
 * ProtoBuf.Net.Msg and setting its own MsgId in its constructor. Every class hand-codes Read and
 * Write against protobuf-net's ProtoReader and ProtoWriter. Read loops over field headers until
 * the reader reports none, decodes the declared field numbers, and hands every other number to
 * LuaProtoUtility, which stores it in a Lua table held in extend and created on first use from the
 * shared LuaManager environment. Write emits declared fields in ascending field-number order and
 * skips any field equal to its default. Nested and repeated members recurse into the child's own
 * Read or Write, bracketed by StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using XLua;
using System.ComponentModel;
namespace game_common.net_msg
{
    /// <summary>
    /// Carries two optional MergeGuildInfo sub-messages as fields 1 and 2 and an int result as
    /// field 3. Either sub-message can still be null after Read when the stream leaves it out, so
    /// consumers must null-check both before use.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseNeedMergeGuildInfo")]
    public class MsgResponseNeedMergeGuildInfo : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Holds values for field numbers this class does not declare. Read resets it to null and
        /// only creates a table when such a field arrives, so it stays null for a stream that
        /// carries only known fields. Write never emits what it holds.
        /// </summary>
        public XLua.LuaTable extend;
        /// <summary>
        /// Null by default. Write sends nothing for a null value, so a sender that leaves it unset
        /// and a sender that never had the field look the same on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild_info1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.MergeGuildInfo guild_info1;

        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_info2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.MergeGuildInfo guild_info2;

        /// <summary>
        /// TwosComplement makes this a plain varint. Under standard protobuf int32 encoding a
        /// negative value such as -1 takes ten bytes. Zero is never written, so a receiver cannot
        /// tell zero from an absent field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        /// <summary>
        /// MsgId is inherited from Msg. Each class here assigns its own constant, and that value is
        /// also what the unknown-field path passes to LuaProtoUtility.
        /// </summary>
        public MsgResponseNeedMergeGuildInfo(){
            MsgId = 0x9a12c211;
        }
        /// <summary>
        /// Fills this instance in place and resets only extend. Declared fields that are absent
        /// from the new stream keep their old values. For example, if an earlier read left result
        /// at 3 and the next stream carries only field 1, result stays 3.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            // ReadFieldHeader returns 0 at the end of the data the reader is currently limited to.
            // When this Read runs as a nested sub-item, the loop therefore stops at the
            // sub-message boundary instead of running into the parent's fields.
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    // Catches any undeclared field number, for example a field 4 sent by a peer
                    // with a newer schema. The reader sits just past the header, so ReadFieldItem
                    // has to consume the payload before the loop can find the next header.
                    default:
                        // The Lua environment is only fetched on this path, so decoding a message
                        // that contains only declared fields does not touch LuaManager at all.
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId); }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, this.MsgId, field);
                        break;
                    case 1:
                        // StartSubItem reads the length prefix and returns a token that limits the
                        // reader to the embedded message. EndSubItem with the same token checks
                        // that the child stopped exactly at that limit and then restores the outer
                        // one, so the two calls must stay paired around the child's Read.
                        var subItem1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Reuses an existing instance. If field 1 appears twice, the second
                        // occurrence is read into the same object, overwriting the fields it
                        // carries and keeping the rest, which matches protobuf's merge rule for
                        // embedded messages.
                        if (guild_info1 == null) { guild_info1 = new game_common.net_msg.MergeGuildInfo(); }
                        guild_info1.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItem1, reader);
                        break;
                    case 2:
                        var subItem2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (guild_info2 == null) { guild_info2 = new game_common.net_msg.MergeGuildInfo(); }
                        guild_info2.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItem2, reader);
                        break;
                    case 3:
                        result = reader.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes fields in the order 1, 2, 3. For example, with guild_info1 set, guild_info2 null
        /// and result 0, only field 1 is emitted. A message whose fields are all at their defaults
        /// writes zero bytes.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (guild_info1 != null)
            {
                // WireType.String is protobuf's length-delimited type, used for embedded messages.
                // StartSubItem reserves room for the length and EndSubItem fills it in once the
                // child has written its bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var subItem1 = ProtoBuf.ProtoWriter.StartSubItem(guild_info1, writer);
                 guild_info1.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem1, writer);
            }
            if (guild_info2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var subItem2 = ProtoBuf.ProtoWriter.StartSubItem(guild_info2, writer);
                 guild_info2.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem2, writer);
            }
            // Compares against zero only. A result of -1 or 5 is written with a Variant header,
            // while 0 is dropped.
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request carrying a single string field, adopt_guild_name, as field 1. Unknown fields follow
    /// the same extend path as every other message here.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRequestApplyMergeGuild")]
    public class MsgRequestApplyMergeGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Initialised to the empty string, so a fresh instance and a decoded stream without field
        /// 1 both read as "", and Write then sends nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"adopt_guild_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string adopt_guild_name = "";
        public MsgRequestApplyMergeGuild(){
            MsgId = 0x4eb9c142;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        // The table is created once per Read and then reused, so several unknown
                        // fields in one stream accumulate in the same extend table.
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        adopt_guild_name = reader.ReadString();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // C# string != compares values, so any empty string is skipped, not only the literal
            // initialiser.
            if (adopt_guild_name != ""){
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(adopt_guild_name, writer);
            }
        }
    }
    /// <summary>
    /// Notice combining a name (field 1) with two MergeGuildInfo sub-messages (fields 2 and 3). The
    /// members are declared in the order 2, 3, 1, but only the ProtoMember numbers decide the wire
    /// layout, and Write emits them as 1, 2, 3.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgNoticeMergeGuild")]
    public class MsgNoticeMergeGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Same MergeGuildInfo type as the response above, but carried here under field number 2
        /// instead of 1. Code that copies between the two classes must map by member name, not by
        /// number.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guild_info1", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.MergeGuildInfo guild_info1;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild_info2", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.MergeGuildInfo guild_info2;

        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"adopt_guild_name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute("")]
        public string adopt_guild_name = "";
        public MsgNoticeMergeGuild(){
            MsgId = 0xd9e30ae0;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    // The case labels follow field numbers, so field 1 here is the string, even
                    // though it is the last member declared.
                    case 1:
                        adopt_guild_name = reader.ReadString();
                        break;
                    case 2:
                        // Same reuse-and-merge rule as the other embedded members: a repeated
                        // field 2 updates the existing guild_info1 rather than replacing it.
                        var subItem1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (guild_info1 == null) { guild_info1 = new game_common.net_msg.MergeGuildInfo(); }
                        guild_info1.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItem1, reader);
                        break;
                    case 3:
                        var subItem2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        if (guild_info2 == null) { guild_info2 = new game_common.net_msg.MergeGuildInfo(); }
                        guild_info2.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItem2, reader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Written first because it has the lowest field number. With a name of "" and both
            // infos null, the output is empty.
            if (adopt_guild_name != ""){
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(adopt_guild_name, writer);
            }
            if (guild_info1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                var subItem1 = ProtoBuf.ProtoWriter.StartSubItem(guild_info1, writer);
                 guild_info1.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem1, writer);
            }
            if (guild_info2 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                var subItem2 = ProtoBuf.ProtoWriter.StartSubItem(guild_info2, writer);
                 guild_info2.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem2, writer);
            }
        }
    }
    /// <summary>
    /// Message with no declared fields. Its Read consumes no headers and leaves extend untouched,
    /// and its Write emits nothing, so its encoded body is zero bytes.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestAgreeMergeGuild")]
    public class MsgRequestAgreeMergeGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestAgreeMergeGuild(){
            MsgId = 0x14df8e38;
        }
        /// <summary>
        /// Unlike the other Read methods, this one does not reset extend and does not loop over
        /// headers, so any bytes present are neither decoded nor captured into extend.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response holding only an int result as field 1. It decodes and encodes the same way as the
    /// result fields elsewhere here, and zero is sent as an absent field.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseMergeGuild")]
    public class MsgResponseMergeGuild : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        public MsgResponseMergeGuild(){
            MsgId = 0xd57df9ab;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        result = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Pairs an item id with a count. It serves as the element type of
    /// MsgRequestLaunchGuildPublish.item_list, and as a Msg it still carries its own MsgId and
    /// extend.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"PublishItemInfo")]
    public class PublishItemInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Zero means absent on the wire. An entry with item_id 0 and item_num 0 is written as an
        /// empty sub-message and reads back as two zeros.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_id;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"item_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_num;
        /// <summary>
        /// Runs once for every list element created during a parent's Read, so each element gets
        /// this MsgId, and any unknown fields inside an element land in that element's own extend.
        /// </summary>
        public PublishItemInfo(){
            MsgId = 0x5080c1d3;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        item_id = reader.ReadInt32();
                        break;
                    case 2:
                        item_num = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (item_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
            }
            if (item_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item_num, writer);
            }
        }
    }
    /// <summary>
    /// Request holding a repeated list of PublishItemInfo as field 1. The list starts non-null, so
    /// callers can Add without creating it first.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestLaunchGuildPublish")]
    public class MsgRequestLaunchGuildPublish : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// No IsRequired or DefaultValue is given because a repeated field has neither. An empty
        /// list is simply omitted from the encoding.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name=@"item_list", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.PublishItemInfo> item_list = new List<game_common.net_msg.PublishItemInfo>();
        public MsgRequestLaunchGuildPublish(){
            MsgId = 0xcc9e408a;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {
                
                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        // Saves the number of the header just consumed, here always 1, so the
                        // inner loop continues only while the following headers repeat that same
                        // number.
                        int num1 = reader.FieldNumber;
                        // Clears before filling, so the list holds only the current run of
                        // consecutive field-1 entries. If field 1 reappears after some other
                        // field, this case is entered again and the earlier run is dropped. For
                        // example, headers 1, 1, 5, 1 leave one element.
                        item_list.Clear();
                        // A do-while is used because the outer loop has already consumed the first
                        // element's header. TryReadFieldHeader consumes the next header only if it
                        // matches num1 and otherwise leaves it for the outer ReadFieldHeader.
                        // Headers 1, 1, 1, 2 give three iterations, after which field 2 is handled
                        // by the outer switch.
                        do {
                            var subItem1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // A new element on every pass, so entries never share state and each
                            // one starts from its constructor defaults.
                            var item1 = new game_common.net_msg.PublishItemInfo();
                            item1.Read(reader);
                            item_list.Add(item1);
                            ProtoBuf.ProtoReader.EndSubItem(subItem1, reader);
                        } while (reader.TryReadFieldHeader(num1));
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // A null list and an empty list both produce no bytes, so a receiver decodes either as
            // an empty list.
            if(item_list!=null)
            {
                foreach(var subItem1 in item_list)
                {
                    // Each element gets its own header and length prefix rather than being packed,
                    // which is the layout the Read loop expects. Three items produce three field-1
                    // records.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token1 = ProtoBuf.ProtoWriter.StartSubItem(subItem1, writer);
                    subItem1.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
        }
    }
    /// <summary>
    /// Response holding only an int result as field 1, with the same default-skipping and extend
    /// handling as the other result-only messages.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseLaunchGuildPublish")]
    public class MsgResponseLaunchGuildPublish : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        public MsgResponseLaunchGuildPublish(){
            MsgId = 0x51bc0de4;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        result = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request with four independent int fields numbered 1 to 4. Each one is omitted when zero, so
    /// a receiver sees bag_index 0 the same as a missing bag_index.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestFinalGuildPublish")]
    public class MsgRequestFinalGuildPublish : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"desc_player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int desc_player_id;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"desc_publish_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int desc_publish_id;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bag_type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bag_type;

        [ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"bag_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int bag_index;
        public MsgRequestFinalGuildPublish(){
            MsgId = 0x8c8226ef;
        }
        /// <summary>
        /// The fields may arrive in any order and each case simply overwrites its member. If a
        /// field appears twice, the later value wins.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        desc_player_id = reader.ReadInt32();
                        break;
                    case 2:
                        desc_publish_id = reader.ReadInt32();
                        break;
                    case 3:
                        bag_type = reader.ReadInt32();
                        break;
                    case 4:
                        bag_index = reader.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Writes each non-zero field in number order. For example, desc_player_id 7,
        /// desc_publish_id 0, bag_type 2 and bag_index 0 produce only field 1 with value 7 and
        /// field 3 with value 2.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (desc_player_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(desc_player_id, writer);
            }
            if (desc_publish_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(desc_publish_id, writer);
            }
            if (bag_type != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(bag_type, writer);
            }
            if (bag_index != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(bag_index, writer);
            }
        }
    }
    /// <summary>
    /// Response holding only an int result as field 1. A zero result produces an empty body.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseFinalGuildPublish")]
    public class MsgResponseFinalGuildPublish : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        public MsgResponseFinalGuildPublish(){
            MsgId = 0x7cb8e76a;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        result = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request with three int fields. Because zero values are skipped, a request with page_index 0
    /// carries no field 1, and the receiver reads 0 back from the default.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestGetGuildPublishList")]
    public class MsgRequestGetGuildPublishList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"page_index", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int page_index;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"item_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int item_id;
        public MsgRequestGetGuildPublishList(){
            MsgId = 0xc7107065;
        }
        /// <summary>
        /// Each case is a plain varint read. Values outside int32 range are handled by ReadInt32
        /// itself, not by this method.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {
                
                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        page_index = reader.ReadInt32();
                        break;
                    case 2:
                        num = reader.ReadInt32();
                        break;
                    case 3:
                        item_id = reader.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Example: page_index 2, num 10 and item_id 0 write field 1 with 2 and field 2 with 10,
        /// and nothing for item_id.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (page_index != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(page_index, writer);
            }
            if (num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            }
            if (item_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(item_id, writer);
            }
        }
    }
    /// <summary>
    /// Response with a repeated GuildMemPublishData list (field 1), a total_num (field 2) and a
    /// result (field 3). Nothing in this class ties total_num to list.Count, because each is
    /// decoded on its own.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseGetGuildPublishList")]
    public class MsgResponseGetGuildPublishList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Starts as an empty list and is cleared, not replaced, on each field-1 run during Read,
        /// so a reference taken before Read sees the newly decoded contents afterwards.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, Name=@"list", DataFormat = ProtoBuf.DataFormat.Default)]
        public List<game_common.net_msg.GuildMemPublishData> list = new List<game_common.net_msg.GuildMemPublishData>();

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"total_num", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int total_num;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result;
        public MsgResponseGetGuildPublishList(){
            MsgId = 0x6d871e77;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {
                
                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if (extend == null) { extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId); }
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        // Same run-reading pattern as item_list above: remember the field number,
                        // clear, then read consecutive sub-messages until a different header shows
                        // up.
                        int num1 = reader.FieldNumber;
                        list.Clear();
                        do {
                            var subItem1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Creates a new GuildMemPublishData for each record. Its Read runs
                            // inside the sub-item limit set by StartSubItem, so it cannot read
                            // past its own record.
                            var item1 = new game_common.net_msg.GuildMemPublishData();
                            item1.Read(reader);
                            list.Add(item1);
                            ProtoBuf.ProtoReader.EndSubItem(subItem1, reader);
                        } while (reader.TryReadFieldHeader(num1));
                        break;
                    case 2:
                        total_num = reader.ReadInt32();
                        break;
                    case 3:
                        result = reader.ReadInt32();
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            // Writes the list first, then total_num and result, keeping ascending field order. An
            // empty list with total_num 0 and result 0 encodes as zero bytes.
            if(list!=null)
            {
                foreach(var subItem1 in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    var token1 = ProtoBuf.ProtoWriter.StartSubItem(subItem1, writer);
                    subItem1.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
                }
            }
            if (total_num != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(total_num, writer);
            }
            if (result != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(result, writer);
            }
        }
    }
    /// <summary>
    /// Request with no fields. Read and Write are both empty, so the message is identified only by
    /// its MsgId.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestGetSelfGuildPublishInfo")]
    public class MsgRequestGetSelfGuildPublishInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetSelfGuildPublishInfo(){
            MsgId = 0xb5a67e82;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Response wrapping a single GuildMemPublishDataList sub-message as field 1.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgResponseGetSelfGuildPublishInfo")]
    public class MsgResponseGetSelfGuildPublishInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        /// <summary>
        /// Null unless the stream carries field 1 or a caller assigns it. Write skips it when null,
        /// so an empty response body decodes as null here.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"self_public_data", DataFormat = ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public game_common.net_msg.GuildMemPublishDataList self_public_data;
        public MsgResponseGetSelfGuildPublishInfo(){
            MsgId = 0x05fc5197;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        var subItem1 = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Reuses an existing list object when the instance is read again. The
                        // merge of old and new content is then decided by
                        // GuildMemPublishDataList.Read.
                        if (self_public_data == null) { self_public_data = new game_common.net_msg.GuildMemPublishDataList(); }
                        self_public_data.Read(reader);
                        ProtoBuf.ProtoReader.EndSubItem(subItem1, reader);
                        break;
                }
            }
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (self_public_data != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                var subItem1 = ProtoBuf.ProtoWriter.StartSubItem(self_public_data, writer);
                 self_public_data.Write(writer);
                ProtoBuf.ProtoWriter.EndSubItem(subItem1, writer);
            }
        }
    }
    /// <summary>
    /// Request with no fields. Like the other empty requests here, it neither decodes nor writes
    /// anything and does not reset extend.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"MsgRequestGetGuildPublishTopList")]
    public class MsgRequestGetGuildPublishTopList : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        public MsgRequestGetGuildPublishTopList(){
            MsgId = 0x67fe4d19;
        }
        public override void Read(ProtoBuf.ProtoReader reader)
        {
        }

        public override void Write(ProtoBuf.ProtoWriter writer)
        {
        }
    }
    /// <summary>
    /// Holds three int fields numbered 1 to 3. It has the same layout and decoding rules as the
    /// other flat int messages, and each field is omitted when zero.
    /// </summary>
    [global::System.Serializable, ProtoBuf.ProtoContract(Name=@"GuildPublishTopInfo")]
    public class GuildPublishTopInfo : ProtoBuf.Net.Msg
    {
        public XLua.LuaTable extend;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"player_id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int player_id;

        [ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"publish_times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int publish_times;

        [ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"final_times", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int final_times;
        public GuildPublishTopInfo(){
            MsgId = 0x32d11a7c;
        }
        /// <summary>
        /// Read has no sub-items, so the loop reads three varints in any order. Unknown fields,
        /// such as a field 4, go to extend under this class's MsgId.
        /// </summary>
        public override void Read(ProtoBuf.ProtoReader reader)
        {
            extend=null;
            int field;
            while((field = reader.ReadFieldHeader())>0)
            {

                switch (field)
                {
                    default:
                        LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
                        if(extend == null){extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);} 
                        LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend, MsgId, field);
                        break;
                    case 1:
                        player_id = reader.ReadInt32();
                        break;
                    case 2:
                        publish_times = reader.ReadInt32();
                        break;
                    case 3:
                        final_times = reader.ReadInt32();
                        break;
                }
            }
        }

        /// <summary>
        /// Example: player_id 12, publish_times 0 and final_times 3 produce field 1 with 12 and
        /// field 3 with 3. A receiver reads publish_times back as 0 from the default.
        /// </summary>
        public override void Write(ProtoBuf.ProtoWriter writer)
        {
            if (player_id != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
            }
            if (publish_times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(publish_times, writer);
            }
            if (final_times != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(final_times, writer);
            }
        }
    }
}
