/*
 * Four protobuf log message classes follow one pattern: public fields tagged with ProtoMember
 * numbers, a constructor that stamps a fixed MsgId on the inherited property, a hand-written Read
 * that switches on field numbers, and a Write that emits each nonzero or nonempty field in
 * ascending tag order. Read sends any field number it has no case for into a Lua table held in
 * extend, built through LuaProtoUtility against the environment taken from LuaManager.Instance, so
 * that environment must exist before such a field arrives. For each field, the tag in its
 * attribute, in Read's case and in Write's header must be the same number. The last tag handled in
 * each class is device.
 */
#pragma warning disable 1591, 0612, 3021
using ProtoBuf;
using ProtoBuf.Net;
using System;
namespace game_common.net_msg
{
    /// <summary>
    /// Log record with tags 1 to 14: identity fields (id, role_id, platform, account_name,
    /// role_name), an item id, the property named by item_property with its value before and after,
    /// change_type, material and two times. Tags outside 1 to 14 are not dropped but collected in
    /// extend.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_equipment")]
    public class tbllog_equipment : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// id and role_id are unsigned here, read with ReadUInt32 and written with WriteUInt32,
        /// while tbllog_deal and tbllog_sale declare role_id as a signed int.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint role_id = default(uint);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string account_name = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string role_name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id = default(int);
        /// <summary>
        /// item_property, value_before and value_after are plain strings, so any number or
        /// structure they stand for must be turned into text by whoever fills them; Write leaves
        /// out an empty string entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string item_property = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"value_before", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value_before = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"value_after", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value_after = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"change_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int change_type = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"material", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string material = "";
        /// <summary>
        /// Both time fields are 32-bit signed ints; Write omits either one when it is 0, so after a
        /// round trip a zero time cannot be told apart from an unset one.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time = default(int);

		/// <summary>
		/// device takes tag 14, the highest tag this class handles; a header numbered 15 or more
		/// falls to the default branch of Read.
		/// </summary>
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";

		/// <summary>
		/// Holds, as a Lua table, the fields whose tags Read has no case for; it carries no
		/// ProtoMember attribute, Read sets it back to null on every call, and Write does not emit
		/// it.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Stamps this class's fixed MsgId on the inherited property; Read also passes the same
		/// value to LuaProtoUtility when it builds and fills extend.
		/// </summary>
		public tbllog_equipment()
        {
            MsgId = 1134066634u;
        }
		
		/// <summary>
		/// Reads headers until ReadFieldHeader returns 0 or less, which ends the loop, and assigns
		/// each known tag to its field; tags may arrive in any order, and a tag seen twice keeps
		/// the later value. Only extend is cleared first, so a field missing from the stream keeps
		/// whatever the instance already held, which on a new instance is its initializer default.
		/// </summary>
		public override void Read(ProtoReader reader)
        {
            // Resetting here stops a table left from an earlier Read on this instance from mixing
            // with this message; a new table is made only when an unknown tag actually turns up.
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            { 
                switch (field)
                {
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
                        role_name = reader.ReadString();
                        break;
                    case 6:
                        item_id = reader.ReadInt32();
                        break;
                    case 7:
                        item_property = reader.ReadString();
                        break;
                    case 8:
                        value_before = reader.ReadString();
                        break;
                    case 9:
                        value_after = reader.ReadString();
                        break;
                    case 10:
                        change_type = reader.ReadInt32();
                        break;
                    case 11:
                        material = reader.ReadString();
                        break;
                    case 12:
                        happend_time = reader.ReadInt32();
                        break;
                    case 13:
                        log_time = reader.ReadInt32();
                        break;
						case 14:
							device = reader.ReadString ();
						break;
                    // A tag with no case, such as 15, makes Read fetch the Lua environment and
                    // pass the reader, the tag and this MsgId to LuaProtoUtility.ReadFieldItem,
                    // which files the field under extend.
                    default:
                        XLua.LuaEnv l = LuaManager.Instance.LuaEnv;
                        // The table is created on the first unknown tag only; any later unknown
                        // tag in the same message goes into that same table.
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, field);
                        break;
                }
            }
        }
		
        /// <summary>
        /// Writes tags 1 to 14 in ascending order, skipping each field still at its default (0, 0u
        /// or the empty string), matching the DefaultValue attributes. Example: an instance with
        /// only item_id = 5 and log_time = 100 set produces exactly two fields, tag 6 then tag 13,
        /// and reading that back into a new instance leaves every other field at its default.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            // Unsigned fields are compared with 0u and written as varints with the Variant wire
            // type.
            if (id != 0u)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            if (role_id != 0u)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(role_id, writer);
            }
            // Strings go out with the length-delimited String wire type; the test is for the empty
            // string only.
            if (platform != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
            if (account_name != "")
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(account_name, writer);
            }
            if (role_name != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(role_name, writer);
            }
            // Signed ints go out as varints through WriteInt32; under protobuf's int32 encoding a
            // value like 300 takes two bytes, while a negative one such as -1 takes ten.
            if (item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_id, writer);
            }
            if (item_property != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(item_property, writer);
            }
            if (value_before != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(value_before, writer);
            }
            if (value_after != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(value_after, writer);
            }
            if (change_type != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(change_type, writer);
            }
            if (material != "")
            {
                ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                ProtoWriter.WriteString(material, writer);
            }
            if (happend_time != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(log_time, writer);
            }
			// device is written last, in line with its tag 14 being the highest.
			if (device != "")
			{
				ProtoWriter.WriteFieldHeader (14, WireType.String, writer);
				ProtoWriter.WriteString (device, writer);
			}
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Log record with tags 1 to 7: id, platform, map_id, player_num, two times and device, using
    /// the same Read and Write pattern as tbllog_equipment.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_map_online")]
    public class tbllog_map_online : ProtoBuf.Net.Msg
    {
        /// <summary>
        /// Only id is unsigned in this class; map_id and player_num are signed ints written with
        /// WriteInt32.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"map_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int map_id = default(int);
        /// <summary>
        /// A player_num of 0 is never written, so a zero count reads back the same as a count that
        /// was never sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"player_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int player_num = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time = default(int);

		/// <summary>
		/// device is tag 7 here, while it is 14, 13 and 12 in the other classes; tag numbers cannot
		/// be copied from one class to another.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";

		/// <summary>
		/// Same role as extend in tbllog_equipment: unknown tags land here during Read and Write
		/// never emits them.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Gives this class a MsgId different from the other three classes in this file.
		/// </summary>
		public tbllog_map_online()
        {
            MsgId = 3576052812u;
        }
		
		/// <summary>
		/// Same loop as tbllog_equipment.Read, with cases for tags 1 to 7; only extend is cleared,
		/// so absent fields keep their earlier values on a reused instance.
		/// </summary>
		public override void Read(ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            { 
                switch (field)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        platform = reader.ReadString();
                        break;
                    case 3:
                        map_id = reader.ReadInt32();
                        break;
                    case 4:
                        player_num = reader.ReadInt32();
                        break;
                    case 5:
                        happend_time = reader.ReadInt32();
                        break;
                    case 6:
                        log_time = reader.ReadInt32();
                        break;
						case 7:
							device = reader.ReadString ();
						break;
                    // An unknown tag, such as 8, triggers the lookup of
                    // LuaManager.Instance.LuaEnv, so decoding a message that carries one needs
                    // that environment in place.
                    default:
                        XLua.LuaEnv l = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, field);
                        break;
                }
            }
        }
		
        /// <summary>
        /// Emits tags 1 to 7 in order, leaving out zeros and empty strings; for example map_id = 12
        /// with player_num = 0 writes a header for tag 3 but none for tag 4.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (id != 0u)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            if (platform != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
            if (map_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(map_id, writer);
            }
            if (player_num != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(player_num, writer);
            }
            if (happend_time != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(log_time, writer);
            }
			// device comes last because tag 7 is the highest in this class.
			if (device != "")
			{
				ProtoWriter.WriteFieldHeader (7, WireType.String, writer);
				ProtoWriter.WriteString (device, writer);
			}
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Log record with tags 1 to 13: id, platform, deal_id, two role fields (role_id and owner_id),
    /// two item id and count pairs, a status code, two times and device.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_deal")]
    public class tbllog_deal : ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"deal_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deal_id = default(int);
        /// <summary>
        /// role_id and owner_id are signed ints here, unlike the uint role_id of tbllog_equipment,
        /// so this class cannot hold values above int.MaxValue in them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int role_id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"owner_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_id = default(int);
        /// <summary>
        /// The four item fields take tags 6 to 9 and are independent ints; any of them left at 0
        /// writes no header, so a count of 0 and a missing count read back alike.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_number = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"owner_item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_item_id = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"owner_item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int owner_item_number = default(int);
        /// <summary>
        /// status 0 is never written, so whatever 0 stands for is also what a reader gets when tag
        /// 10 is absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time = default(int);

		/// <summary>
		/// device is tag 13 in this class.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";

		/// <summary>
		/// Receives unknown tags during Read, rebuilt from null on each call and not written by
		/// Write.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Stamps the MsgId of this class, which Read also hands to LuaProtoUtility for extend.
		/// </summary>
		public tbllog_deal()
        {
            MsgId = 3034363814u;
        }
		
		/// <summary>
		/// Cases cover tags 1 to 13 and every other tag goes to extend; as in the other classes,
		/// fields missing from the stream are not reset.
		/// </summary>
		public override void Read(ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            { 
                switch (field)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        platform = reader.ReadString();
                        break;
                    case 3:
                        deal_id = reader.ReadInt32();
                        break;
                    case 4:
                        role_id = reader.ReadInt32();
                        break;
                    case 5:
                        owner_id = reader.ReadInt32();
                        break;
                    case 6:
                        item_id = reader.ReadInt32();
                        break;
                    case 7:
                        item_number = reader.ReadInt32();
                        break;
                    case 8:
                        owner_item_id = reader.ReadInt32();
                        break;
                    case 9:
                        owner_item_number = reader.ReadInt32();
                        break;
                    case 10:
                        status = reader.ReadInt32();
                        break;
                    case 11:
                        happend_time = reader.ReadInt32();
                        break;
                    case 12:
                        log_time = reader.ReadInt32();
                        break;
						case 13:
							device = reader.ReadString ();
						break;
                    // An unknown tag, such as 14, creates extend once per Read and then passes
                    // each such tag to ReadFieldItem against that single table.
                    default:
                        XLua.LuaEnv l = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, field);
                        break;
                }
            }
        }
		
        /// <summary>
        /// Emits tags 1 to 13 in ascending order, skipping zero ints and empty strings; for example
        /// deal_id = 7 and status = 0 give a header for tag 3 only, and a negative count still goes
        /// out as a ten-byte varint.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (id != 0u)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            if (platform != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
            if (deal_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(deal_id, writer);
            }
            if (role_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(role_id, writer);
            }
            if (owner_id != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(owner_id, writer);
            }
            if (item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_id, writer);
            }
            if (item_number != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_number, writer);
            }
            if (owner_item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(owner_item_id, writer);
            }
            if (owner_item_number != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(owner_item_number, writer);
            }
            if (status != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(status, writer);
            }
            if (happend_time != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(log_time, writer);
            }
			// device is the last and highest tag, 13.
			if (device != "")
			{
				ProtoWriter.WriteFieldHeader (13, WireType.String, writer);
				ProtoWriter.WriteString (device, writer);
			}
        }
    }
}
namespace game_common.net_msg
{
    /// <summary>
    /// Log record with tags 1 to 12: id, platform, sales_id, role_id, item_id, price_type,
    /// price_unit, item_number, action_id, two times and device.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_sale")]
    public class tbllog_sale : ProtoBuf.Net.Msg
    {
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint id = default(uint);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string platform = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sales_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int sales_id = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int role_id = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id = default(int);
        /// <summary>
        /// price_type, price_unit and item_number are stored as separate ints; nothing in this
        /// class multiplies or combines them, so any total is left to whoever consumes the record.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"price_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int price_type = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"price_unit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int price_unit = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_number", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_number = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"action_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int action_id = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int happend_time = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int log_time = default(int);

		/// <summary>
		/// device is tag 12 in this class, the highest it handles.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = "";

		/// <summary>
		/// Unknown tags from Read end up here; the field starts null on each Read and is not
		/// serialized by Write.
		/// </summary>
		public XLua.LuaTable extend;
		
		/// <summary>
		/// Stamps the MsgId of this class, also used by Read when building and filling extend.
		/// </summary>
		public tbllog_sale()
        {
            MsgId = 2993272501u;
        }
		
		/// <summary>
		/// Cases cover tags 1 to 12; a header of 0 or less ends the loop, and a repeated known tag
		/// overwrites the earlier value.
		/// </summary>
		public override void Read(ProtoReader reader)
        {
            extend = null;
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            { 
                switch (field)
                {
                    case 1:
                        id = reader.ReadUInt32();
                        break;
                    case 2:
                        platform = reader.ReadString();
                        break;
                    case 3:
                        sales_id = reader.ReadInt32();
                        break;
                    case 4:
                        role_id = reader.ReadInt32();
                        break;
                    case 5:
                        item_id = reader.ReadInt32();
                        break;
                    case 6:
                        price_type = reader.ReadInt32();
                        break;
                    case 7:
                        price_unit = reader.ReadInt32();
                        break;
                    case 8:
                        item_number = reader.ReadInt32();
                        break;
                    case 9:
                        action_id = reader.ReadInt32();
                        break;
                    case 10:
                        happend_time = reader.ReadInt32();
                        break;
                    case 11:
                        log_time = reader.ReadInt32();
                        break;
						case 12:
							device = reader.ReadString ();
						break;
                    // Any tag from 13 upward, or any tag without a case, takes this branch and
                    // needs LuaManager.Instance.LuaEnv to be available.
                    default:
                        XLua.LuaEnv l = LuaManager.Instance.LuaEnv;
                        if (extend == null)
                        {
                            extend = LuaProtoUtility.CreateLuaTable(l.L, l.translator, MsgId);
                        }
                        LuaProtoUtility.ReadFieldItem(l.L, reader, l.translator, extend, MsgId, field);
                        break;
                }
            }
        }
		
        /// <summary>
        /// Emits tags 1 to 12 in order, leaving out fields at 0 or the empty string; for example
        /// price_unit = 50 with item_number = 3 writes tags 7 and 8, while a price_type of 0 writes
        /// nothing for tag 6.
        /// </summary>
        public override void Write(ProtoWriter writer)
        {
            if (id != 0u)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            if (platform != "")
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(platform, writer);
            }
            if (sales_id != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(sales_id, writer);
            }
            if (role_id != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(role_id, writer);
            }
            if (item_id != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_id, writer);
            }
            if (price_type != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(price_type, writer);
            }
            if (price_unit != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(price_unit, writer);
            }
            if (item_number != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(item_number, writer);
            }
            if (action_id != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(action_id, writer);
            }
            if (happend_time != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(happend_time, writer);
            }
            if (log_time != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(log_time, writer);
            }
			// device goes out last, as tag 12, and only when it is not the empty string.
			if (device != "")
			{
				ProtoWriter.WriteFieldHeader (12, WireType.String, writer);
				ProtoWriter.WriteString (device, writer);
			}
        }
    }
}
