/*
 * Represents one item log record as a hand-written protobuf message with fifteen optional members:
 * two uint ids, strings for names and device, and ints for item data and times. Write serialises
 * the members that are not zero or empty, in field-number order. Read consumes field headers one
 * at a time, assigning known numbers to members. Any other number is read through LuaProtoUtility
 * into the extend table, which is cleared at the start of each Read. The attribute numbers,
 * Write's headers and Read's cases have to match one another.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using XLua;

namespace game_common.net_msg
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"tbllog_user_item")]
	public partial class tbllog_user_item : global::ProtoBuf.Net.Msg
	{
		/// <summary>
		/// Sets MsgId for every new instance. The value reaches LuaProtoUtility whenever Read meets
		/// an unknown field.
		/// </summary>
		public tbllog_user_item() { MsgId = 4114270110u; }

		/// <summary>
		/// Each member repeats this layout. The number here equals the header number in Write and
		/// the case in Read, and the DefaultValue is the value Write omits from the stream.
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

		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"role_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string role_name = @"";

		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id = default(int);

		/// <summary>
		/// Any nonzero is_bind is sent. A value of 1 becomes the tag 0x38 (7 shifted left by three)
		/// followed by 0x01, while 0 is not sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"is_bind", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int is_bind = default(int);

		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"strengthen_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int strengthen_level = default(int);

		/// <summary>
		/// An item_amount of zero is never written, so a receiver cannot tell it apart from a
		/// missing field. A negative amount takes ten bytes under protobuf's int32 encoding.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"item_amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_amount = default(int);

		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"item_position", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_position = default(int);

		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int state = default(int);

		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"bag_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int bag_type = default(int);

		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"happend_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int happend_time = default(int);

		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"log_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int log_time = default(int);

		/// <summary>
		/// Field 15 is the highest number whose tag fits in one byte: with wire type String it is
		/// 122, written as 0x7A.
		/// </summary>
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"device", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string device = @"";
		
		/// <summary>
		/// Gathers fields whose numbers Read has no case for. It remains null if none arrive, and
		/// nothing in it is written back by Write.
		/// </summary>
		public LuaTable extend;
		
		/// <summary>
		/// Writes each non-default member as a header plus value, from field 1 up to field 15.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// For example, id = 1 produces 0x08 0x01, and id = 0 produces nothing, leaving the
			// receiver with its default.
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
			// Strings are compared with the empty literal. A non-empty one is written as a
			// length-prefixed byte sequence under wire type String.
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
			if(this.role_name != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.role_name, writer);
			}
			if(this.item_id != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_id, writer);
			}
			if(this.is_bind != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.is_bind, writer);
			}
			if(this.strengthen_level != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.strengthen_level, writer);
			}
			if(this.item_amount != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_amount, writer);
			}
			if(this.item_position != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.item_position, writer);
			}
			if(this.state != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.state, writer);
			}
			if(this.bag_type != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.bag_type, writer);
			}
			if(this.happend_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.happend_time, writer);
			}
			if(this.log_time != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(this.log_time, writer);
			}
			if(this.device != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(this.device, writer);
			}
		}
		
		/// <summary>
		/// Known fields overwrite their members. Fields absent from the stream leave the members as
		/// they were, because only extend is reset.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Resetting extend keeps leftovers from an earlier Read on this object out of the new
			// one.
			this.extend = null;
			int field;
			// The loop stops when ReadFieldHeader no longer returns a positive number, which
			// happens at the end of the message.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				// Every case finishes with continue, returning to the loop to read the next
				// header.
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
					this.role_name = reader.ReadString();
					continue;
				case 6:
					this.item_id = reader.ReadInt32();
					continue;
				case 7:
					this.is_bind = reader.ReadInt32();
					continue;
				case 8:
					this.strengthen_level = reader.ReadInt32();
					continue;
				case 9:
					this.item_amount = reader.ReadInt32();
					continue;
				case 10:
					this.item_position = reader.ReadInt32();
					continue;
				case 11:
					this.state = reader.ReadInt32();
					continue;
				case 12:
					this.bag_type = reader.ReadInt32();
					continue;
				case 13:
					this.happend_time = reader.ReadInt32();
					continue;
				case 14:
					this.log_time = reader.ReadInt32();
					continue;
				case 15:
					this.device = reader.ReadString();
					continue;
					// Numbers outside 1 to 15 end up here. The Lua environment is taken from
					// LuaManager for each such field.
					default:
						LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						// The table is built once per Read, on the first unknown field, and shared
						// by the rest.
						if(this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						// The reader, positioned at the unknown value, is passed along with the
						// table, MsgId and the field number so the value is stored there.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, field);
						continue;
				}
			}
		}
	}
}
