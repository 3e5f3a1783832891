/*
 * Copy and merge routines for guild elite race team records and for the list that holds them. The
 * team helper either copies all four fields or, when merging, takes only non-zero numbers and
 * strings that differ from the empty string. Both Copy and Merge of the list helper rebuild
 * team_lists from new elements filled by the team Copy, so merging a list replaces it fully.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public  class GuildEliteRaceTeamInfoHelper
	{
		public static  void  Copy( GuildEliteRaceTeamInfo dest, GuildEliteRaceTeamInfo src ) 
		{
			dest.team_num = src.team_num;
			dest.team_leader_player_id = src.team_leader_player_id;
			dest.team_leader_name = src.team_leader_name;
			dest.guild_name = src.guild_name;
		}
		
		public static  void  Merge( GuildEliteRaceTeamInfo dest, GuildEliteRaceTeamInfo src )
		{
			if (src.team_num != (int)0)
			{
				dest.team_num = src.team_num;
			}
			if (src.team_leader_player_id != (int)0)
			{
				dest.team_leader_player_id = src.team_leader_player_id;
			}
			// A null string is not equal to the empty string, so a null team_leader_name in src
			// does replace dest's name.
			if (src.team_leader_name != "")
			{
				dest.team_leader_name = src.team_leader_name;
			}
			if (src.guild_name != "")
			{
				dest.guild_name = src.guild_name;
			}
		}
	}

	public  class GuildEliteRaceLeaderSetDataHelper
	{
		public static  void  Copy( GuildEliteRaceLeaderSetData dest, GuildEliteRaceLeaderSetData src ) 
		{
			dest.team_lists.Clear();
			
			foreach( GuildEliteRaceTeamInfo tmp  in src.team_lists)
			{
				GuildEliteRaceTeamInfo dest_tmp = new GuildEliteRaceTeamInfo();
				GuildEliteRaceTeamInfoHelper.Copy(dest_tmp, tmp);
				dest.team_lists.Add(dest_tmp);
			}
		}
		
		public static  void  Merge( GuildEliteRaceLeaderSetData dest, GuildEliteRaceLeaderSetData src )
		{
			dest.team_lists.Clear();
			
			foreach( GuildEliteRaceTeamInfo tmp  in src.team_lists)
			{
				GuildEliteRaceTeamInfo dest_tmp = new GuildEliteRaceTeamInfo();
				GuildEliteRaceTeamInfoHelper.Copy(dest_tmp, tmp);
				dest.team_lists.Add(dest_tmp);
			}
		}
	}
}
