/*
 * Registers the eight wedding-game messages with MsgFactory under numeric ids and defines those
 * message classes. Each class sets its MsgId in its constructor and writes its known fields as
 * protobuf headers plus values in Write. In Read it walks headers until the message ends, filling
 * the matching fields and sending any other field number into a Lua table in extend. Register is
 * the one place that ties ids to types, and each id it passes equals the MsgId the matching
 * constructor assigns. Four of the messages carry no fields at all.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using ProtoBuf.Net;
using System.Runtime.CompilerServices;

namespace game_common.net_msg {
	public class WeddingGame_register
	{
		/// <summary>
		/// Pairs are registered with the request first and then its response. Each id repeats a
		/// constructor's MsgId, so changing one without the other breaks the link between that id
		/// and its type.
		/// </summary>
		public static void Register()
		{
			// Example: 2622213857 appears both here and in MsgRequestWeddingInfo's constructor. A
			// mismatch would register the type under an id it never reports as its own MsgId.
			MsgFactory.RegCreator<MsgRequestWeddingInfo>(2622213857);
			MsgFactory.RegCreator<MsgResponseWeddingInfo>(1064425264);
			MsgFactory.RegCreator<MsgRequestWeddingFireWorks>(4065304665);
			MsgFactory.RegCreator<MsgResponseWeddingFireWorks>(3340591561);
			MsgFactory.RegCreator<MsgRequestWeddingCandy>(3548266417);
			MsgFactory.RegCreator<MsgResponseWeddingCandy>(571074538);
			MsgFactory.RegCreator<MsgRequestWeddingBless>(4118236341);
			MsgFactory.RegCreator<MsgResponseWeddingBless>(67146990);
		}
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Field-less request; Write produces an empty body.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestWeddingInfo")]
	public class MsgRequestWeddingInfo : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgRequestWeddingInfo () { MsgId = 2622213857; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Six signed ints in fields 1 to 6. All use plain varint encoding (TwosComplement), not
	/// zigzag.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseWeddingInfo")]
	public class MsgResponseWeddingInfo : Msg
	{

		/// <summary>
		/// Read resets only extend. Any of the six fields missing from the stream keeps the value
		/// the instance already held, which is its initializer 0 on a fresh object.
		/// </summary>
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			// The loop stops when ReadFieldHeader returns 0 at the end of the message. Fields may
			// arrive in any order, and a repeated field number overwrites the earlier value.
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						left_time = reader.ReadInt32();
						break;
					case 2:
						wedding_hot = reader.ReadInt32();
						break;
					case 3:
						candy_num = reader.ReadInt32();
						break;
					case 4:
						next_candy_time = reader.ReadInt32();
						break;
					case 5:
						exp = reader.ReadInt32();
						break;
					case 6:
						fireworks_cnt = reader.ReadInt32();
						break;
					// Unknown field numbers are kept in extend through Lua rather than dropped.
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
		/// Writes the fields in ascending order and omits zeros. Example: left_time 300 becomes
		/// 0x08, then the varint 0xAC 0x02. The low seven bits of 300 are 44, which becomes 0xAC
		/// once the continuation bit is set, and 300 &gt;&gt; 7 is 2.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.left_time != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.left_time, writer);
			}
			if(this.wedding_hot != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.wedding_hot, writer);
			}
			if(this.candy_num != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.candy_num, writer);
			}
			if(this.next_candy_time != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.next_candy_time, writer);
			}
			if(this.exp != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.exp, writer);
			}
			// A zero fireworks_cnt is not sent; the decoder's default yields the same 0.
			if(this.fireworks_cnt != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.fireworks_cnt, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"left_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int left_time = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"wedding_hot", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int wedding_hot = default(int);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"candy_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int candy_num = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"next_candy_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int next_candy_time = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int exp = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"fireworks_cnt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int fireworks_cnt = default(int);
		public MsgResponseWeddingInfo () { MsgId = 1064425264; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Field-less request; nothing is read or written.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestWeddingFireWorks")]
	public class MsgRequestWeddingFireWorks : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgRequestWeddingFireWorks () { MsgId = 4065304665; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Field-less response; nothing is read or written.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseWeddingFireWorks")]
	public class MsgResponseWeddingFireWorks : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgResponseWeddingFireWorks () { MsgId = 3340591561; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// One unsigned candy_id in field 1.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestWeddingCandy")]
	public class MsgRequestWeddingCandy : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						candy_id = reader.ReadUInt32();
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
		/// candy_id is skipped when it is 0, so on the wire an id of 0 looks the same as an absent
		/// id.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.candy_id != (uint)0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(this.candy_id, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"candy_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(uint)) ]
		public uint candy_id = default(uint);
		public MsgRequestWeddingCandy () { MsgId = 3548266417; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Field-less response; its body on the wire is empty.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseWeddingCandy")]
	public class MsgResponseWeddingCandy : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}

		public XLua.LuaTable extend;
		public MsgResponseWeddingCandy () { MsgId = 571074538; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// A signed bless_type in field 1 and a bless_content string in field 2. The response below
	/// uses the same layout.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestWeddingBless")]
	public class MsgRequestWeddingBless : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						bless_type = reader.ReadInt32();
						break;
					case 2:
						// Strings are length-delimited in protobuf, and ReadString decodes those
						// bytes as UTF-8.
						bless_content = reader.ReadString();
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
		/// Example: bless_type 2 with empty content produces just the two bytes 0x08 0x02, because
		/// the content field is skipped.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			if(this.bless_type != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.bless_type, writer);
			}
			if(this.bless_content != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.bless_content, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bless_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int bless_type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bless_content", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
		public string bless_content = "";
		public MsgRequestWeddingBless () { MsgId = 4118236341; }
	}

}


namespace game_common.net_msg
{

	/// <summary>
	/// Mirrors MsgRequestWeddingBless field for field, so the same bytes decode into either class.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseWeddingBless")]
	public class MsgResponseWeddingBless : Msg
	{

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			extend = null;
			int fieldNumber;
			while ((fieldNumber = reader.ReadFieldHeader()) > 0) {
				switch ((int)fieldNumber) {
					case 1:
						bless_type = reader.ReadInt32();
						break;
					case 2:
						bless_content = reader.ReadString();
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
			if(this.bless_type != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(this.bless_type, writer);
			}
			if(this.bless_content != "") {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(this.bless_content, writer);
			}
		}

		public XLua.LuaTable extend;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"bless_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), System.ComponentModel.DefaultValue(default(int)) ]
		public int bless_type = default(int);
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bless_content", DataFormat = global::ProtoBuf.DataFormat.Default), System.ComponentModel.DefaultValue("")]
		public string bless_content = "";
		public MsgResponseWeddingBless () { MsgId = 67146990; }
	}

}
