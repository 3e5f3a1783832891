/*
 * Defines wedding invitation, star and entry request/response messages as Msg subclasses that
 * encode and decode themselves in protobuf wire format. Write emits each known field as a header
 * plus a value, and only when the value differs from its starting default (0 or the empty string).
 * Read loops over field headers, fills the matching field, and hands any other field number to
 * LuaProtoUtility, which collects it in a Lua table stored in extend. Classes with no fields have
 * empty Read and Write bodies. Each constructor fixes MsgId, and the Lua table for unknown fields
 * is created for that id.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using System.Runtime.CompilerServices;

namespace game_common.net_msg
{
	/// <summary>
	/// Carries one unsigned field, invite_id, as protobuf field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseInviteWedding")]
	public class MsgResponseInviteWedding : Msg
	{

		/// <summary>
		/// Decodes until ReadFieldHeader returns 0, which protobuf-net uses to signal the end of
		/// the message. Only extend is reset here, so a reused instance keeps its old invite_id
		/// when field 1 is absent from the stream.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			// Clears the table left by any earlier decode, so fields from a previous message are
			// not reported again.
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						invite_id = reader.ReadUInt32();
						break;
					default:
						// The Lua environment is fetched only for unknown fields, so a message
						// made only of known fields never touches Lua.
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						// The table is created lazily, at most once per decode, and every unknown
						// field that follows shares it.
						if (this.extend == null) {
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						// This call must consume the field's value before the loop asks for the
						// next header.
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Skips invite_id when it is 0; the reader then keeps its default 0, so the value still
		/// survives a round trip. Example: invite_id 5 gives the header byte 0x08 ((1 &lt;&lt; 3) |
		/// varint type 0) followed by 0x05.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.invite_id != (uint)0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.invite_id, writer);
			}
		}

		/// <summary>
		/// Holds fields the switch does not recognize. It stays null when every field was known,
		/// and Write never emits its contents.
		/// </summary>
		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"invite_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint)) ]
		public uint invite_id = default(uint);
		/// <summary>
		/// MsgId is set here, before Read can need it to create the Lua table.
		/// </summary>
		public MsgResponseInviteWedding () { MsgId = 2924176369; }
	}

}


namespace game_common.net_msg
{

	[Serializable, ProtoContract(Name = @"MsgRequestApplyInviteWedding")]
	public class MsgRequestApplyInviteWedding : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						key = reader.ReadInt32();
						break;
					default:
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null) {
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// key is a signed int. Under standard protobuf encoding a negative value is
			// sign-extended to a ten-byte varint, while 0 is not written at all.
			if(this.key != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.key, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int key = default(int);
		public MsgRequestApplyInviteWedding () { MsgId = 2213425687; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Same layout as the request above: a single signed key in field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseApplyInviteWedding")]
	public class MsgResponseApplyInviteWedding : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						key = reader.ReadInt32();
						break;
					default:
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null) {
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.key != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.key, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int key = default(int);
		public MsgResponseApplyInviteWedding () { MsgId = 516718457; }
	}

}


namespace game_common.net_msg
{

	[Serializable, ProtoContract(Name = @"MsgRequestWeddingStar")]
	public class MsgRequestWeddingStar : Msg
	{

		/// <summary>
		/// No fields are declared, so Read leaves the reader untouched and Write emits nothing.
		/// extend is never assigned in this class.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgRequestWeddingStar () { MsgId = 2652480930; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Describes two sides, a and b, each with a model id, a name and an unsigned player id, plus a
	/// key; together they take fields 1 to 7.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseWeddingStar")]
	public class MsgResponseWeddingStar : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						key = reader.ReadInt32();
						break;
					case 2:
						model_id_a = reader.ReadInt32();
						break;
					case 3:
						model_id_b = reader.ReadInt32();
						break;
					case 4:
						player_name_a = reader.ReadString();
						break;
					case 5:
						player_name_b = reader.ReadString();
						break;
					case 6:
						player_id_a = reader.ReadUInt32();
						break;
					case 7:
						player_id_b = reader.ReadUInt32();
						break;
					default:
						XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
						if (this.extend == null) {
							this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
						}
						LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, MsgId, fieldNumber);
						break;
				}
			}
		}

		/// <summary>
		/// Fields are written in ascending number order, and each is skipped at its default.
		/// Example: player_name_a "xy" gives header 0x22 ((4 &lt;&lt; 3) | length-delimited type
		/// 2), then length 0x02, then the two UTF-8 bytes.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.key != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.key, writer);
			}
			if(this.model_id_a != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.model_id_a, writer);
			}
			if(this.model_id_b != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.model_id_b, writer);
			}
			// The comparison is with the empty string, the value the field starts with, so an
			// unset name is omitted.
			if(this.player_name_a != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.player_name_a, writer);
			}
			if(this.player_name_b != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.player_name_b, writer);
			}
			if(this.player_id_a != (uint)0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.player_id_a, writer);
			}
			if(this.player_id_b != (uint)0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.player_id_b, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int key = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"model_id_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int model_id_a = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"model_id_b", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int model_id_b = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"player_name_a", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
		public string player_name_a = "";
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"player_name_b", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
		public string player_name_b = "";
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"player_id_a", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint)) ]
		public uint player_id_a = default(uint);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"player_id_b", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint)) ]
		public uint player_id_b = default(uint);
		public MsgResponseWeddingStar () { MsgId = 1025752179; }
	}

}


namespace game_common.net_msg
{

	[Serializable, ProtoContract(Name = @"MsgRequestEnterwWedding")]
	public class MsgRequestEnterwWedding : Msg
	{

		/// <summary>
		/// This request has no fields; Read and Write are both empty.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgRequestEnterwWedding () { MsgId = 3345822525; }
	}

}


namespace game_common.net_msg
{

	[Serializable, ProtoContract(Name = @"MsgResponseEnterwWedding")]
	public class MsgResponseEnterwWedding : Msg
	{

		/// <summary>
		/// This response has no fields either, so its body on the wire is empty.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgResponseEnterwWedding () { MsgId = 992332953; }
	}

}
