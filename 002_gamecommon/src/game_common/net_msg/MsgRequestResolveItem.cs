/*
 * Request carrying a list of ExpItems, each encoded as a length-delimited sub-message under field
 * 1. Read collects these entries into items, and Write writes one field-1 entry per list element.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Net;
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
	[Serializable, ProtoContract(Name = "MsgRequestResolveItem")]
	public class MsgRequestResolveItem : Msg
	{
		public MsgRequestResolveItem()
		{
			this.MsgId = 1798879541u;
		}

		public override void Read(ProtoReader reader)
		{
			this.extend = null;
			int arg;
			while ((arg = reader.ReadFieldHeader()) > 0)
			{
				LuaEnv luaEnv;
				if (arg != 1)
				{
					luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
						this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, arg);
				}
				else
				{
					int fieldNumber = reader.FieldNumber;
					// The list is cleared when a run of field-1 entries starts. The do-while then
					// reads this entry and each directly following field-1 entry.
					this.items.Clear();
					do
					{
						// StartSubItem and EndSubItem bracket the nested read, so ExpItems.Read
						// stops at the end of the sub-message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						ExpItems expItems = new ExpItems();
						expItems.Read(reader);
						this.items.Add(expItems);
						ProtoReader.EndSubItem(token, reader);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
		}

		public override void Write(ProtoWriter writer)
		{
			if (this.items != null)
			{
				foreach (ExpItems expItems in this.items)
				{
					// Field 1 with the String wire type gives tag byte 0x0A. An empty or null list
					// writes nothing.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(expItems, writer);
					expItems.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}

		public LuaTable extend;

		[ProtoMember(1, Name = "items", DataFormat = DataFormat.Default)]
		public List<ExpItems> items = new List<ExpItems>();
	}
}
