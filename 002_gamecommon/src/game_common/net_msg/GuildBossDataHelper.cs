/*
 * Copies or merges one GuildBossData message into another. Copy overwrites every scalar field of
 * dest and rebuilds the guild_boss_rank list from new GuildBossRank objects, each filled by
 * GuildBossRankHelper.Copy. As a result, dest holds none of src's rank objects. Merge takes a
 * scalar from src only when it is non-zero, but it clears and rebuilds the rank list in the same
 * way. GuildDataHelper calls these methods for its guild_boss field.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public  class GuildBossDataHelper
	{
		public static  void  Copy( GuildBossData dest, GuildBossData src ) 
		{
			dest.has_called = src.has_called;
			dest.boss_level = src.boss_level;
			dest.is_killed = src.is_killed;
			// Clearing first makes the list match src exactly. Without it, copying into the same
			// dest twice would leave every rank in the list twice.
			dest.guild_boss_rank.Clear();
			
			foreach( GuildBossRank tmp  in src.guild_boss_rank)
			{
				GuildBossRank dest_tmp = new GuildBossRank();
				GuildBossRankHelper.Copy(dest_tmp, tmp);
				dest.guild_boss_rank.Add(dest_tmp);
			}

			dest.hurt = src.hurt;
			dest.nbox_left = src.nbox_left;
			dest.sbox_left = src.sbox_left;
			dest.nbox_id = src.nbox_id;
			dest.sbox_id = src.sbox_id;
			dest.call_boss_count = src.call_boss_count;
			dest.call_boss_time = src.call_boss_time;
			dest.call_level = src.call_level;
			dest.dead_time = src.dead_time;
		}
		
		public static  void  Merge( GuildBossData dest, GuildBossData src )
		{
			// Zero is the skip value for each scalar here. For example, if dest has has_called 1
			// and src has 0, dest keeps 1, so Merge never resets a field to zero.
			if (src.has_called != (byte)0)
			{
				dest.has_called = src.has_called;
			}
			if (src.boss_level != (int)0)
			{
				dest.boss_level = src.boss_level;
			}
			if (src.is_killed != (byte)0)
			{
				dest.is_killed = src.is_killed;
			}
			// The list gets no skip test and is replaced rather than merged, so an empty src list
			// empties dest's ranks.
			dest.guild_boss_rank.Clear();
			
			foreach( GuildBossRank tmp  in src.guild_boss_rank)
			{
				GuildBossRank dest_tmp = new GuildBossRank();
				GuildBossRankHelper.Copy(dest_tmp, tmp);
				dest.guild_boss_rank.Add(dest_tmp);
			}
			
			if (src.hurt != (int)0)
			{
				dest.hurt = src.hurt;
			}
			if (src.nbox_left != (int)0)
			{
				dest.nbox_left = src.nbox_left;
			}
			if (src.sbox_left != (int)0)
			{
				dest.sbox_left = src.sbox_left;
			}
			if (src.nbox_id != (int)0)
			{
				dest.nbox_id = src.nbox_id;
			}
			if (src.sbox_id != (int)0)
			{
				dest.sbox_id = src.sbox_id;
			}
			if (src.call_boss_count != (int)0)
			{
				dest.call_boss_count = src.call_boss_count;
			}
			if (src.call_boss_time != (int)0)
			{
				dest.call_boss_time = src.call_boss_time;
			}
			if (src.call_level != (int)0)
			{
				dest.call_level = src.call_level;
			}
			if (src.dead_time != (int)0)
			{
				dest.dead_time = src.dead_time;
			}
		}
	}

}
