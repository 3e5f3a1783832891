/*
 * Carries one chat log record as a hand-written protobuf message with sixteen optional uint, int
 * and string members. Write emits each member that differs from its default, in ascending field
 * number. Read walks the incoming field headers and assigns each known number back to its member.
 * Unknown numbers are handed to LuaProtoUtility and gathered in the Lua table extend, which is
 * rebuilt on every Read. The ProtoMember numbers, the headers in Write and the cases in Read must
 * stay identical, or fields land in the wrong member.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_chat")]
	public partial class tbllog_chat : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// The constructor gives each instance its MsgId. Read passes that value to both
		/// LuaProtoUtility calls when it meets an unknown field.
		/// </summary>
		public tbllog_chat() { MsgId = 851411994u; }

		/// <summary>
		/// Every member follows one pattern: its ProtoMember number, its header number in Write and
		/// its case in Read agree. The DefaultValue of zero or empty string is exactly what Write
		/// leaves out, so a member holding it is not sent at all.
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
		/// Signed int members go out as plain varints. Under protobuf's int32 encoding a negative
		/// value such as -1 therefore takes ten bytes, while small positive values take one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dim_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dim_level = default(int);

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string role_name = @"";

		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"user_ip", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string user_ip = @"";

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"channel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int channel = default(int);

		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string msg = @"";

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type = default(int);

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"target_role_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int target_role_id = default(int);

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time = default(int);

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time = default(int);

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = @"";

		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"dim_guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string dim_guild = @"";

		/// <summary>
		/// Field 16 is the first whose header needs two bytes. Its tag is 16 shifted left by three,
		/// 128, which the varint encoding writes as 0x80 0x01.
		/// </summary>
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"guild_place", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guild_place = default(int);
		
		/// <summary>
		/// Collects fields whose numbers Read does not recognise. It stays null until the first
		/// such field arrives, and Write emits nothing from it.
		/// </summary>
		public LuaTable extend;
		
		/// <summary>
		/// Each emitted member is a field header followed by its value.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// For example, id = 5 yields the tag byte 0x08 (field 1 shifted left by three, wire
			// type Variant 0) followed by 0x05. id = 0 writes nothing.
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
			// A non-empty string goes out as wire type String: a length prefix, then its bytes. So
			// platform "ab" becomes 0x1A (3 shifted left by three, plus 2), 0x02, then the two
			// bytes.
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
			if(this.dim_level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.dim_level, writer);
			}
			if(this.role_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
			}
			if(this.user_ip != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.user_ip, writer);
			}
			if(this.channel != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.channel, writer);
			}
			if(this.msg != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.msg, writer);
			}
			if(this.type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.type, writer);
			}
			if(this.target_role_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.target_role_id, writer);
			}
			if(this.happend_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}
			if(this.log_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}
			if(this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
			if(this.dim_guild != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.dim_guild, writer);
			}
			if(this.guild_place != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.guild_place, writer);
			}
		}
		
		/// <summary>
		/// Each known field number overwrites its member. A member absent from the stream keeps
		/// whatever value this instance already held, since only extend is cleared here.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clearing first stops a table left by an earlier Read on this instance from mixing
			// with this message's unknown fields.
			this.extend = null;
			int field;
			// ReadFieldHeader returns zero or less once no fields remain, ending the loop. An
			// empty message changes nothing but extend.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch(field)
				{
				// Each continue resumes the while loop and reads the next header.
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
					this.dim_level = reader.ReadInt32();
					continue;
				case 6:
					this.role_name = reader.ReadString();
					continue;
				case 7:
					this.user_ip = reader.ReadString();
					continue;
				case 8:
					this.channel = reader.ReadInt32();
					continue;
				case 9:
					this.msg = reader.ReadString();
					continue;
				case 10:
					this.type = reader.ReadInt32();
					continue;
				case 11:
					this.target_role_id = reader.ReadInt32();
					continue;
				case 12:
					this.happend_time = reader.ReadInt32();
					continue;
				case 13:
					this.log_time = reader.ReadInt32();
					continue;
				case 14:
					this.device = reader.ReadString();
					continue;
				case 15:
					this.dim_guild = reader.ReadString();
					continue;
				case 16:
					this.guild_place = reader.ReadInt32();
					continue;
					// Any number not listed above, such as 17, lands here. The Lua environment is
					// looked up from LuaManager again for each such field.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						// The table is created on the first unknown field of this Read and reused
						// for later ones. A message with none leaves extend null.
						if(this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						// The reader, now positioned at this field's value, is passed along with
						// the table, MsgId and the field number.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
						continue;
				}
			}
		}
	}
}
