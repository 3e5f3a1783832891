/*
 * Response to accepting an application: a result code plus an optional nested member record. Read
 * handles the nested record by opening a sub-item, letting SyncGuildMemData read its own fields,
 * then closing the sub-item. Write does the same in reverse, so both sides must keep the Start/End
 * pairs balanced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Result of accepting an application, with the new member's data.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseAcceptApplyJoinGuild")]
	public class MsgResponseAcceptApplyJoinGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseAcceptApplyJoinGuild()
		{
			MsgId = 2016104707u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int result = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"sync_member", DataFormat = DataFormat.Default), DefaultValue(null)]
		public SyncGuildMemData sync_member = null;

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					result = reader.ReadInt32();
					break;
				case 2:
					{
						// StartSubItem must come before the nested Read and EndSubItem after it.
						// The token ties the two calls together so that reading resumes with the
						// outer message's fields.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						// An existing sync_member is reused, so a second field 2 in one stream is
						// read into the same object rather than replacing it.
						if (sync_member == null)
							sync_member = new SyncGuildMemData();
						sync_member.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
					}
					break;
				default:
					{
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
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
			if (this.sync_member != null)
			{
				// Nested messages go out length-delimited, which is why the header uses
				// WireType.String.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(sync_member, writer);
				sync_member.Write(writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
	}
}
