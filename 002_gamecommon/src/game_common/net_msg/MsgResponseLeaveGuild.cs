/*
 * Leave-guild response carrying only a result code. Read stores field 1 and hands every other
 * field number, with the message id, to LuaProtoUtility.ReadFieldItem after creating the extension
 * table once. Write sends the result only when it is non-zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Result of leaving the guild.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseLeaveGuild")]
	public class MsgResponseLeaveGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseLeaveGuild()
		{
			MsgId = 153236263u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int result = default(int);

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
			// A result of 0 is not written at all, so a reply with result 0 has an empty body and
			// reads back as 0.
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}
}
