/*
 * Copies or merges a monster count and game type; Merge keeps dest's value wherever src holds 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgBroadcastRefreshMonsterCountHelper
	{
		public static void Copy(MsgBroadcastRefreshMonsterCount dest,  MsgBroadcastRefreshMonsterCount src)
		{
			// copy fields
			dest.count = src.count;
		
			dest.game_type = src.game_type;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgBroadcastRefreshMonsterCount dest,  MsgBroadcastRefreshMonsterCount src)
		{
			// merge fields
			if (src.count != default(int))
			{
				// A count of 0 in src cannot reset dest's count through Merge; only Copy does
				// that.
				dest.count = src.count;
			}
		
			if (src.game_type != default(int))
			{
				dest.game_type = src.game_type;
			}
		
		}
	}
}
