/*
 * Holds a repeated list of GuildMemberRankData entries under field 1. Read clears the list and
 * decodes each consecutive field-1 entry as a sub-item; Write emits one length-delimited field-1
 * record per element. Unknown field numbers go to a Lua table in extend keyed by MsgId.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildMemberRankList")]
	[global::System.Serializable]
	public class GuildMemberRankList : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GuildMemberRankData> rank_list = new List<GuildMemberRankData>();
        
		public GuildMemberRankList()
		{
			this.MsgId = 3342911762;
		}  
        
		public override void Read(ProtoReader reader)
		{
			extend = null;
			while (true)
			{
				int fieldNum = reader.ReadFieldHeader();
				if (fieldNum <= 0)
					break;
          
				int listField;
				global::ProtoBuf.SubItemToken token;
				GuildMemberRankData item;
				XLua.LuaEnv luaEnv;
				switch (fieldNum)
				{
					case 1:
					    // Keeps the current field number so TryReadFieldHeader below consumes only
					    // a following header with that number; any other header is left for the
					    // outer loop.
					    listField = reader.FieldNumber;
					    // Clearing on entry to case 1 replaces the list instead of appending to
					    // entries from a previous Read; if the stream has no field 1, the old
					    // entries stay.
					    rank_list.Clear();
					    do
					    {
						    token = ProtoReader.StartSubItem(reader);
						    item = new GuildMemberRankData();
						    item.Read(reader);
						    rank_list.Add(item);
						    ProtoReader.EndSubItem(token, reader);
					    } while (reader.TryReadFieldHeader(listField));
					    break;
					default:
					    luaEnv = LuaManager.Instance.LuaEnv;
					    if (extend == null)
						extend = LuaProtoUtility.CreateLuaTable(luaEnv.L, luaEnv.translator, MsgId);
					    LuaProtoUtility.ReadFieldItem(luaEnv.L, reader, luaEnv.translator, extend,
						    MsgId, fieldNum);
					    break;
				}
			}
		}
        
		public override void Write(ProtoWriter writer)
		{
			if(rank_list != null)
			{
				foreach(GuildMemberRankData t in rank_list)
				{
					global::ProtoBuf.SubItemToken token;
					// Each element gets its own field-1 header and length prefix; three entries
					// give three headers, and an empty list writes nothing.
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					token = ProtoWriter.StartSubItem(t, writer);
					t.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		} 
	}
	
}
