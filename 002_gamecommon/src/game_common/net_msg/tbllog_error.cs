/*
 * Holds one error log record as a hand-written protobuf message of eighteen optional members,
 * mostly strings, with two uint ids and two int times. Write sends each member whose value is not
 * zero or the empty string, ordered by field number. Read loops over field headers until the
 * reader reports none left, storing each recognised number into its member. Unrecognised numbers
 * are passed to LuaProtoUtility and kept in the extend table, which Read resets before it starts.
 * Changing a field number means changing it in the attribute, in Write and in Read together.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_error")]
	public partial class tbllog_error : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// MsgId is set once per instance here. Read forwards it to the Lua helpers together with
		/// any field it cannot place.
		/// </summary>
		public tbllog_error() { MsgId = 2531995019u; }

		/// <summary>
		/// The pattern repeats for every member. The attribute's number is the one Write puts in
		/// the header and the one Read switches on. The DefaultValue is the value Write skips, so a
		/// zero id or empty string is absent from the stream.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint id = default(uint);

		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(uint))]
		public uint role_id = default(uint);

		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string platform = @"";

		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"account_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string account_name = @"";

		/// <summary>
		/// Strings use wire type String, so each one that is sent costs a tag, a length prefix and
		/// its bytes. For example, error_des "x" becomes 0x2A (5 shifted left by three, plus 2),
		/// 0x01, then one byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"error_des", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string error_des = @"";

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"error_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string error_msg = @"";

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"did", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string did = @"";

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"game_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string game_version = @"";

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"os", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os = @"";

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"os_version", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string os_version = @"";

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"device_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device_name = @"";

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"device_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device_type = @"";

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"screen", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string screen = @"";

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"mno", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string mno = @"";

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"nm", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nm = @"";

		/// <summary>
		/// From field 16 on, the tag no longer fits in one byte. Field 16 as Variant is 128, sent
		/// as 0x80 0x01, and field 17 is 136, sent as 0x88 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time = default(int);

		/// <summary>
		/// A negative log_time would be sent as a ten-byte varint under protobuf's int32 encoding.
		/// Zero is not sent at all.
		/// </summary>
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time = default(int);

		/// <summary>
		/// Field 18 with wire type String gives tag 146, which the varint encoding writes as the
		/// two bytes 0x92 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = @"";

		/// <summary>
		/// Receives fields not matched by any case in Read. It is null when the message has none,
		/// and Write never sends its contents.
		/// </summary>
		public LuaTable extend;
		
		/// <summary>
		/// Walks the members from field 1 to field 18 in order, writing a header and a value for
		/// each one that differs from its default.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// A uint such as id = 300 goes out as tag 0x08 followed by the varint 0xAC 0x02. id =
			// 0 produces no bytes.
			if(this.id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.id, writer);
			}
			if(this.role_id != default(uint))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteUInt32(this.role_id, writer);
			}
			if(this.platform != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.platform, writer);
			}
			if(this.account_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.account_name, writer);
			}
			// The test is against the empty literal only. Any other value, including whitespace,
			// is written in full.
			if(this.error_des != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.error_des, writer);
			}
			if(this.error_msg != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.error_msg, writer);
			}
			if(this.did != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.did, writer);
			}
			if(this.game_version != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.game_version, writer);
			}
			if(this.os != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.os, writer);
			}
			if(this.os_version != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.os_version, writer);
			}
			if(this.device_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device_name, writer);
			}
			if(this.device_type != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device_type, writer);
			}
			if(this.screen != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.screen, writer);
			}
			if(this.mno != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.mno, writer);
			}
			if(this.nm != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.nm, writer);
			}
			// happend_time and log_time are the only signed members here, written with WriteInt32
			// under wire type Variant.
			if(this.happend_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}
			if(this.log_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}
			// device is the last member written, so a reader sees it after the two time fields
			// when all are present.
			if(this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
		
		/// <summary>
		/// Each recognised field replaces its member. Members missing from the stream are not
		/// reset, so reading into a reused instance can leave earlier values in place.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Nulling extend first means a table from an earlier Read is dropped rather than
			// extended with this message's fields.
			this.extend = null;
			int field;
			// The loop runs while ReadFieldHeader yields a positive field number. Reaching the end
			// of the message stops it.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// continue here goes back to the while condition, so each case reads exactly one
				// value and then the next header.
				switch(field)
				{
				case 1:
					this.id = reader.ReadUInt32();
					continue;
				case 2:
					this.role_id = reader.ReadUInt32();
					continue;
				case 3:
					this.platform = reader.ReadString();
					continue;
				case 4:
					this.account_name = reader.ReadString();
					continue;
				case 5:
					this.error_des = reader.ReadString();
					continue;
				case 6:
					this.error_msg = reader.ReadString();
					continue;
				case 7:
					this.did = reader.ReadString();
					continue;
				case 8:
					this.game_version = reader.ReadString();
					continue;
				case 9:
					this.os = reader.ReadString();
					continue;
				case 10:
					this.os_version = reader.ReadString();
					continue;
				case 11:
					this.device_name = reader.ReadString();
					continue;
				case 12:
					this.device_type = reader.ReadString();
					continue;
				case 13:
					this.screen = reader.ReadString();
					continue;
				case 14:
					this.mno = reader.ReadString();
					continue;
				case 15:
					this.nm = reader.ReadString();
					continue;
				case 16:
					this.happend_time = reader.ReadInt32();
					continue;
				case 17:
					this.log_time = reader.ReadInt32();
					continue;
				case 18:
					this.device = reader.ReadString();
					continue;
					// Any number above 18, or any other unlisted number, falls through to this
					// branch. The Lua environment is fetched from LuaManager on every pass through
					// it.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						// Only the first unknown field of a Read creates the table. Later ones in
						// the same message are added to it.
						if(this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						// ReadFieldItem receives the reader, the shared table, MsgId and the field
						// number for the value just reached, and the loop then moves on.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
						continue;
				}
			}
		}
	}
}
