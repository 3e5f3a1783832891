/*
 * Response to refusing an application, carrying only a result code as field 1. Read fills result
 * and routes any other field number to a Lua table created on the first such field. Write sends
 * nothing when result is 0.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Result of refusing an application.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseRefuseApplyJoinGuild")]
	public class MsgResponseRefuseApplyJoinGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseRefuseApplyJoinGuild()
		{
			MsgId = 2372056112u;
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
					// If field 1 appears more than once, the last value read wins.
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
			// Omitting 0 keeps the body empty for the default result, and Read then leaves result
			// at its initializer of 0.
			if (this.result != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(result, writer);
			}
		}
	}
}
