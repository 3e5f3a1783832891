/*
 * Request naming the player whose guild application is refused, as a single optional int. Read
 * takes field 1 and sends any other field number to a Lua table created when first needed. Write
 * sends player_id only when it is non-zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Refuses a player's application to join the guild.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestRefuseApplyJoinGuild")]
	public class MsgRequestRefuseApplyJoinGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestRefuseApplyJoinGuild()
		{
			MsgId = 2121355798u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"player_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int player_id = default(int);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					player_id = reader.ReadInt32();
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
			// A player_id of 0 is never written, so the receiver cannot tell it from an absent id
			// and reads 0 either way.
			if (this.player_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(player_id, writer);
			}
		}
	}
}
