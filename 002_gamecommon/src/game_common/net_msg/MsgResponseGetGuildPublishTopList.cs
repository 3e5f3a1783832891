/*
 * Decodes and encodes a message whose only known field is a repeated list of nested
 * GuildPublishTopInfo records at tag 1, with every other tag stored in a Lua table in extend.
 * Entries are read and written as length-delimited sub-messages, and each is parsed by a fresh
 * record's Read between StartSubItem and EndSubItem.
 */
using System;
using System.Collections.Generic;
namespace game_common.net_msg
{
	[Serializable, ProtoBuf.ProtoContract(Name="MsgResponseGetGuildPublishTopList")]
	public class MsgResponseGetGuildPublishTopList : ProtoBuf.Net.Msg
	{
		[ProtoBuf.ProtoMember(1, DataFormat=ProtoBuf.DataFormat.Default, Name="top_list")]
		public List<GuildPublishTopInfo> top_list = new List<GuildPublishTopInfo>();
		
		public XLua.LuaTable extend;
		public MsgResponseGetGuildPublishTopList()
		{
			this.MsgId = 3981015651u;
		}
		
		public override void Read(ProtoBuf.ProtoReader reader)
		{
			this.extend = null;
			int num;
			while ((num = reader.ReadFieldHeader()) > 0)
			{
				int fieldNumber;
				switch (num)
				{
				case 1:
                {
                    // The tag number is kept so that TryReadFieldHeader can pull in each further
                    // entry that directly follows with the same tag.
                    fieldNumber = reader.FieldNumber;
                    top_list.Clear();
                    do
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        GuildPublishTopInfo item = new GuildPublishTopInfo();
                        item. Read(reader);
                        top_list.Add(item);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    } while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
				default:
				{
					XLua.LuaEnv luaEnv = LuaManager.Instance.LuaEnv;
					if (this.extend == null)
					{
					    this.extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, this.MsgId);
					}
					LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, this.extend, this.MsgId, num);
					break;
				}
				}
			}
		}
		
		public override void Write(ProtoBuf.ProtoWriter writer)
		{
			// Records are written in list order, so the decoder rebuilds them in the same order.
			// An empty list produces no bytes.
			if (this.top_list != null)
			{
				List<GuildPublishTopInfo> list = this.top_list;
                foreach (GuildPublishTopInfo info in list)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                    info.Write(writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
			}
		}
	}
}
