/*
 * Copy and merge routines for guild ranking messages. A GuildListRank entry either copies all five
 * fields or, when merging, takes only non-zero ids, values and ranks and non-empty names. The list
 * holder rebuilds rank_list from new copied entries in both Copy and Merge, and TopGuildCombatRank
 * does the same with plain strings. List merges call the element Copy rather than Merge, so no
 * entry is ever combined field by field with an old one.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public  class GuildListRankHelper
	{
		public static  void  Copy( GuildListRank dest, GuildListRank src ) 
		{
			dest.guild_id = src.guild_id;
			dest.guild_name = src.guild_name;
			dest.leader = src.leader;
			dest.value = src.value;
			dest.rank = src.rank;
		}
		
		public static  void  Merge( GuildListRank dest, GuildListRank src )
		{
			if (src.guild_id != (int)0)
			{
				dest.guild_id = src.guild_id;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
			if (src.leader != "")
			{
				dest.leader = src.leader;
			}
			if (src.value != (int)0)
			{
				dest.value = src.value;
			}
			// A rank of 0 in src leaves dest's rank as it was. For example, dest rank 3 merged
			// with src rank 0 stays 3.
			if (src.rank != (int)0)
			{
				dest.rank = src.rank;
			}
		}
	}

	public  class GuildListRankListHelper
	{
		public static  void  Copy( GuildListRankList dest, GuildListRankList src ) 
		{
			dest.rank_list.Clear();
			
			foreach( GuildListRank tmp  in src.rank_list)
			{
				GuildListRank dest_tmp = new GuildListRank();
				GuildListRankHelper.Copy(dest_tmp, tmp);
				dest.rank_list.Add(dest_tmp);
			}
		}
		
		public static  void  Merge( GuildListRankList dest, GuildListRankList src )
		{
			dest.rank_list.Clear();
			
			foreach( GuildListRank tmp  in src.rank_list)
			{
				GuildListRank dest_tmp = new GuildListRank();
				GuildListRankHelper.Copy(dest_tmp, tmp);
				dest.rank_list.Add(dest_tmp);
			}
		}
	}

	public  class TopGuildCombatRankHelper
	{
		public static  void  Copy( TopGuildCombatRank dest, TopGuildCombatRank src ) 
		{
			dest.guild_name_list.Clear();
			
			// Strings are immutable, so adding the same references still gives dest a list that is
			// independent of src's list.
			foreach( string tmp  in src.guild_name_list)
			{
				dest.guild_name_list.Add(tmp);
			}
		}
		
		public static  void  Merge( TopGuildCombatRank dest, TopGuildCombatRank src )
		{
			dest.guild_name_list.Clear();
			
			foreach( string tmp  in src.guild_name_list)
			{
				dest.guild_name_list.Add(tmp);
			}
		}
	}
}
