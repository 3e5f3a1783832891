/*
 * Holds a repeated list of GuildWorldPlayerRankData entries as field 1. Read empties the list up
 * front, then decodes each consecutive field-1 entry as a bounded sub-item and appends it; Write
 * emits one length-delimited field-1 record per element. Any other field number is kept in a Lua
 * table in extend under MsgId.
 */
namespace game_common.net_msg
{
	using System;
	using System.Collections.Generic;
	
	using global::System.ComponentModel;
	
	using global::ProtoBuf;
	
	[global::ProtoBuf.ProtoContract(Name = @"GuildWorldPlayerRank")]
	[global::System.Serializable]
	public class GuildWorldPlayerRank : global::ProtoBuf.Net.Msg
	{
		public XLua.LuaTable extend; 
		[global::ProtoBuf.ProtoMember(1, Name = @"rank_list", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<GuildWorldPlayerRankData> rank_list = new List<GuildWorldPlayerRankData>();
        
		public GuildWorldPlayerRank()
		{
			this.MsgId = 303226416;
		}  
        
		public override void Read(ProtoReader reader)
		{
			extend = null;
			// Clearing before the loop means a message without field 1 ends with an empty list
			// instead of entries from an earlier Read.
			if (rank_list != null)
				rank_list.Clear();
			while (true)
			{
				int fieldNum = reader.ReadFieldHeader();
				if (fieldNum <= 0)
					break;
          
				int listField;
				global::ProtoBuf.SubItemToken token;
				GuildWorldPlayerRankData item;
				XLua.LuaEnv luaEnv;
				switch (fieldNum)
				{
					case 1:
					    // Kept so TryReadFieldHeader only consumes another header for this same
					    // field and leaves any other header to the outer loop.
					    listField = reader.FieldNumber;
					    rank_list.Clear();
					    do
					    {
						    token = ProtoReader.StartSubItem(reader);
						    item = new GuildWorldPlayerRankData();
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
			// Each element gets its own header and length prefix, so two entries give two field-1
			// records; an empty list writes nothing.
			if(rank_list != null)
			{
				foreach(GuildWorldPlayerRankData t in rank_list)
				{
					global::ProtoBuf.SubItemToken token;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					token = ProtoWriter.StartSubItem(t, writer);
					t.Write(writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		} 
	}
	
}
