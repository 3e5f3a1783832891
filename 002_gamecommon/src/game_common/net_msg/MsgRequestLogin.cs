/*
 * Carries the login request fields: account name, password, server and platform ids, client
 * details and several flags. Every field is optional: Read overwrites whichever fields arrive,
 * leaves the rest at their current values and routes any number outside 1 to 13 into a Lua table.
 * Write mirrors Read, emitting strings only when they are non-null and non-empty and numbers only
 * when they are non-zero, in ascending field order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Account login to the login server.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestLogin")]
	public class MsgRequestLogin : Msg
	{
		/// <summary>
		/// Set only during Read, and only when a field number outside 1 to 13 arrives. Write
		/// ignores it, so such fields are dropped if the message is sent again.
		/// </summary>
		public XLua.LuaTable extend;

		public MsgRequestLogin()
		{
			MsgId = 2252058586u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"user_name", DataFormat = DataFormat.Default), DefaultValue("")]
		public string user_name = "";

		[ProtoMember(2, IsRequired = false, Name = @"pwd", DataFormat = DataFormat.Default), DefaultValue("")]
		public string pwd = "";

		[ProtoMember(3, IsRequired = false, Name = @"server_id", DataFormat = DataFormat.Default), DefaultValue("")]
		public string server_id = "";

		[ProtoMember(4, IsRequired = false, Name = @"platform_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int platform_id = default(int);

		[ProtoMember(5, IsRequired = false, Name = @"flag", DataFormat = DataFormat.Default), DefaultValue("")]
		public string flag = "";

		[ProtoMember(6, IsRequired = false, Name = @"is_adult", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int is_adult = default(int);

		[ProtoMember(7, IsRequired = false, Name = @"login_ip", DataFormat = DataFormat.Default), DefaultValue("")]
		public string login_ip = "";

		[ProtoMember(8, IsRequired = false, Name = @"login_time", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int login_time = default(int);

		[ProtoMember(9, IsRequired = false, Name = @"code_version", DataFormat = DataFormat.Default), DefaultValue("")]
		public string code_version = "";

		/// <summary>
		/// selplayerid and foreserverid are unsigned and travel as varints via ReadUInt32 and
		/// WriteUInt32, so values above int.MaxValue keep their meaning.
		/// </summary>
		[ProtoMember(10, IsRequired = false, Name = @"selplayerid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint selplayerid = default(uint);

		[ProtoMember(11, IsRequired = false, Name = @"foreserverid", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
		public uint foreserverid = default(uint);

		[ProtoMember(12, IsRequired = false, Name = @"justauth", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int justauth = default(int);

		[ProtoMember(13, IsRequired = false, Name = @"packagename", DataFormat = DataFormat.Default), DefaultValue("")]
		public string packagename = "";

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			// Each pass reads one header. A zero header ends the message, and the switch below
			// picks the typed read that matches the field number.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					// Strings read here replace the empty initializers. A field absent from the
					// stream keeps its previous value, so reusing an instance can mix old and new
					// data.
					user_name = reader.ReadString();
					break;
				case 2:
					pwd = reader.ReadString();
					break;
				case 3:
					server_id = reader.ReadString();
					break;
				case 4:
					platform_id = reader.ReadInt32();
					break;
				case 5:
					flag = reader.ReadString();
					break;
				case 6:
					is_adult = reader.ReadInt32();
					break;
				case 7:
					login_ip = reader.ReadString();
					break;
				case 8:
					login_time = reader.ReadInt32();
					break;
				case 9:
					code_version = reader.ReadString();
					break;
				case 10:
					selplayerid = reader.ReadUInt32();
					break;
				case 11:
					foreserverid = reader.ReadUInt32();
					break;
				case 12:
					justauth = reader.ReadInt32();
					break;
				case 13:
					packagename = reader.ReadString();
					break;
				default:
					{
						// Unknown fields need the live Lua environment. The table is created once
						// per Read, and every later unknown field goes into the same table.
						XLua.LuaEnv luaenv = LuaManager.Instance.LuaEnv;
						if (this.extend == null)
							this.extend = LuaProtoUtility.CreateLuaTable(luaenv.L, luaenv.translator, MsgId);
						LuaProtoUtility.ReadFieldItem(luaenv.L, reader, luaenv.translator, this.extend, MsgId, field);
						break;
					}
				}
			}
		}

		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Strings follow one rule: null and empty are both left out, so the receiver reads an
			// empty string either way. For example, user_name = "" writes no field 1.
			if (this.user_name != null && this.user_name != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(user_name, writer);
			}
			if (this.pwd != null && this.pwd != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(pwd, writer);
			}
			if (this.server_id != null && this.server_id != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(server_id, writer);
			}
			// Signed ints use Variant headers with WriteInt32. A negative platform_id is not zero,
			// so it is written.
			if (this.platform_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(platform_id, writer);
			}
			if (this.flag != null && this.flag != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(flag, writer);
			}
			if (this.is_adult != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(is_adult, writer);
			}
			if (this.login_ip != null && this.login_ip != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(login_ip, writer);
			}
			if (this.login_time != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(login_time, writer);
			}
			if (this.code_version != null && this.code_version != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(code_version, writer);
			}
			// Unsigned fields are compared with default(uint) and written with WriteUInt32 under a
			// Variant header, matching the ReadUInt32 calls in Read.
			if (this.selplayerid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(selplayerid, writer);
			}
			if (this.foreserverid != default(uint))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteUInt32(foreserverid, writer);
			}
			if (this.justauth != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(justauth, writer);
			}
			// packagename is the last field written, as field 13. Fields are written in ascending
			// number order, though Read accepts them in any order.
			if (this.packagename != null && this.packagename != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(packagename, writer);
			}
		}
	}
}
