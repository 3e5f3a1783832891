/*
 * Response to a join application: a result code and a repeated list of guild names. Read appends
 * one name per field-2 entry and sends unknown field numbers to a Lua table. Write emits the
 * result only when it is non-zero, and each name as its own field-2 entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Result of an application to join guilds.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseApplyJoinGuild")]
	public class MsgResponseApplyJoinGuild : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseApplyJoinGuild()
		{
			MsgId = 1403767678u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int result = default(int);

		[ProtoMember(2, Name = @"guild_name_list", DataFormat = DataFormat.Default)]
		public List<string> guild_name_list = new List<string>();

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
					// Each field-2 entry adds one name. The list is not cleared first, so reading
					// twice into one instance doubles the names.
					guild_name_list.Add(reader.ReadString());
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
			if (this.guild_name_list != null)
			{
				// Names are written one header each, not packed. For ["A","B"] the stream holds
				// two field-2 entries, which Read turns back into two items.
				for (int i = 0; i < guild_name_list.Count; ++i)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(guild_name_list[i], writer);
				}
			}
		}
	}
}
