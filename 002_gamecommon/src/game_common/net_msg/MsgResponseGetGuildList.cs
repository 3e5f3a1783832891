/*
 * Parses and builds a guild-list response made of a page number, a total page count and a repeated
 * nested list of guild descriptions. Read builds a fresh MsgGuildBriefDesc for every field-3
 * entry, reads it between StartSubItem and EndSubItem, and appends it. Write walks the list and
 * frames each entry the same way, so the order of the guilds is kept.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// One page of the guild list.
	/// </summary>
	[Serializable, ProtoContract(Name = @"MsgResponseGetGuildList")]
	public class MsgResponseGetGuildList : Msg
	{
		public XLua.LuaTable extend;

		public MsgResponseGetGuildList()
		{
			MsgId = 1769190888u;
		}

		[ProtoMember(1, IsRequired = false, Name = @"page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int page = default(int);

		[ProtoMember(2, IsRequired = false, Name = @"total_page", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
		public int total_page = default(int);

		[ProtoMember(3, Name = @"guilds", DataFormat = DataFormat.Default)]
		public List<MsgGuildBriefDesc> guilds = new List<MsgGuildBriefDesc>();

		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int field;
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
					{
						// Unlike a single nested field, each occurrence gets a new item, so three
						// field-3 entries yield three guilds. The list is appended to, not
						// cleared.
						MsgGuildBriefDesc item = new MsgGuildBriefDesc();
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
						item.Read(reader);
						ProtoBuf.ProtoReader.EndSubItem(token, reader);
						guilds.Add(item);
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
			// A null list writes nothing, and so does an empty one; both read back as an empty
			// list.
			if (this.guilds != null)
			{
				for (int i = 0; i < guilds.Count; ++i)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
					// Each guild is its own length-delimited sub-item, so the header uses
					// WireType.String. The token from StartSubItem must be passed to EndSubItem
					// after the item has been written.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(guilds[i], writer);
					guilds[i].Write(writer);
					ProtoBuf.ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
}
