/*
 * Copies or merges a player's battle tally: both camps' kill totals, own kills, deaths, assists
 * and own camp. Copy overwrites all six fields; Merge overwrites only those that are non-zero in
 * src.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgSyncMobaBattlePlayerDataHelper
	{
		public static void Copy(MsgSyncMobaBattlePlayerData dest,  MsgSyncMobaBattlePlayerData src)
		{
			// copy fields
			dest.self_camp_kill_num = src.self_camp_kill_num;
		
			dest.enemy_camp_kill_num = src.enemy_camp_kill_num;
		
			dest.kill_num = src.kill_num;
		
			dest.dead_num = src.dead_num;
		
			dest.assist_num = src.assist_num;
		
			dest.self_camp = src.self_camp;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgSyncMobaBattlePlayerData dest,  MsgSyncMobaBattlePlayerData src)
		{
			// merge fields
			if (src.self_camp_kill_num != default(int))
			{
				// With dest.self_camp_kill_num 8, a src value of 0 keeps 8 and a src value of 9
				// replaces it, so a tally cannot be reset to 0 through Merge.
				dest.self_camp_kill_num = src.self_camp_kill_num;
			}
		
			if (src.enemy_camp_kill_num != default(int))
			{
				dest.enemy_camp_kill_num = src.enemy_camp_kill_num;
			}
		
			if (src.kill_num != default(int))
			{
				dest.kill_num = src.kill_num;
			}
		
			if (src.dead_num != default(int))
			{
				dest.dead_num = src.dead_num;
			}
		
			if (src.assist_num != default(int))
			{
				dest.assist_num = src.assist_num;
			}
		
			if (src.self_camp != default(int))
			{
				dest.self_camp = src.self_camp;
			}
		
		}
	}
}
