/*
 * Copies or merges NewGuildBossData. Copy assigns all six int fields, while Merge takes a field
 * from src only when it is non-zero. For example, src state 0 with dest state 2 leaves dest at 2.
 * GuildDataHelper calls these methods for new_guild_boss.
 */
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public  class NewGuildBossDataHelper
	{
		public static  void  Copy( NewGuildBossData dest, NewGuildBossData src ) 
		{
			dest.state = src.state;
			dest.call_cnt = src.call_cnt;
			dest.call_time = src.call_time;
			dest.call_level = src.call_level;
			dest.kill_time = src.kill_time;
			dest.scene_id = src.scene_id;
		}
		
		public static  void  Merge( NewGuildBossData dest, NewGuildBossData src )
		{
			if (src.state != (int)0)
			{
				dest.state = src.state;
			}
			if (src.call_cnt != (int)0)
			{
				dest.call_cnt = src.call_cnt;
			}
			if (src.call_time != (int)0)
			{
				dest.call_time = src.call_time;
			}
			if (src.call_level != (int)0)
			{
				dest.call_level = src.call_level;
			}
			if (src.kill_time != (int)0)
			{
				dest.kill_time = src.kill_time;
			}
			if (src.scene_id != (int)0)
			{
				dest.scene_id = src.scene_id;
			}
		}
	}

}
