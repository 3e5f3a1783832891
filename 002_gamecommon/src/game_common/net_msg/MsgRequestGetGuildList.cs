/*
 * Requests one page of the guild list, optionally narrowed by a guild name or id, as a protobuf
 * message with four optional fields. Read fills fields by number and sends unknown numbers to a
 * lazily created Lua table. Write omits each field at its default, so page 0, an empty or null
 * name and id 0 all travel as absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Asks for the guild list, optionally searched by guild id or name.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestGetGuildList")]
	public class MsgRequestGetGuildList : Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestGetGuildList()
		{
			MsgId = 2550427059u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int page = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"total_page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int total_page = default(int);

		[ProtoMember(3, IsRequired = false, Name = @"guildName", DataFormat = DataFormat.Default), DefaultValue("")]
		public string guildName = "";

		[ProtoMember(4, IsRequired = false, Name = @"guild_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int guild_id = default(int);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			// The loop runs until the reader returns a zero header, and a field seen twice keeps
			// the last value.
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					page = reader.ReadInt32();
					break;
				case 2:
					total_page = reader.ReadInt32();
					break;
				case 3:
					guildName = reader.ReadString();
					break;
				case 4:
					guild_id = reader.ReadInt32();
					break;
				default:
					{
						// The Lua environment is fetched only when an unknown field appears, so a
						// message with known fields alone never touches it.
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
			if (this.page != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(page, writer);
			}
			if (this.total_page != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(total_page, writer);
			}
			// Null and empty both skip the name, so a search with an empty name and one with no
			// name are identical on the wire.
			if (this.guildName != null && this.guildName != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(guildName, writer);
			}
			if (this.guild_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(guild_id, writer);
			}
		}
	}
}
