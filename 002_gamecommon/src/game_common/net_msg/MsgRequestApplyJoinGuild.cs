/*
 * Carries a request to join one or more guilds by name, with an optional inviting player id, as a
 * protobuf message. Read walks field headers until the reader reports none left, appending each
 * name and routing any field number it has no case for into a Lua table. Write emits each name as
 * its own field-1 entry and omits the id when it is zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Applies to join the named guilds; invite_player_id is the inviting player, if any.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgRequestApplyJoinGuild")]
	public class MsgRequestApplyJoinGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgRequestApplyJoinGuild()
		{
			MsgId = 2196563056u;
		}

		[ProtoMember(1, Name = @"guild_name_list", DataFormat = DataFormat.Default)]
		public List<string> guild_name_list = new List<string>();

		[ProtoMember(2, IsRequired = false, Name = @"invite_player_id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int invite_player_id = default(int);

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
					// Read never clears the list, so reading into an instance that already holds
					// names appends to them.
					guild_name_list.Add(reader.ReadString());
					break;
				case 2:
					invite_player_id = reader.ReadInt32();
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
			if (this.guild_name_list != null)
			{
				for (int i = 0; i < guild_name_list.Count; ++i)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(guild_name_list[i], writer);
				}
			}
			// Zero is the default and is skipped, so a receiver sees zero for an absent id.
			if (this.invite_player_id != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt32(invite_player_id, writer);
			}
		}
	}
}
