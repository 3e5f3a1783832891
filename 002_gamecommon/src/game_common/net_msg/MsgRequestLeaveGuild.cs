/*
 * Leave-guild request with no fields of its own. Read routes every field number it meets into the
 * Lua extension table, and Write writes nothing, so the body is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Leaves the guild. Carries no fields.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestLeaveGuild")]
	public class MsgRequestLeaveGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestLeaveGuild()
		{
			MsgId = 2403046981u;
		}

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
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

		/// <summary>
		/// Writes nothing; even fields captured in extend by an earlier Read are not sent back out.
		/// </summary>
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
		}
	}
}
