/*
 * Copies or merges a player's ID and loading progress; Merge skips any field that is zero in src.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseMobaEnterProgressHelper
	{
		public static void Copy(MsgResponseMobaEnterProgress dest,  MsgResponseMobaEnterProgress src)
		{
			// copy fields
			dest.player_id = src.player_id;
		
			dest.progress = src.progress;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseMobaEnterProgress dest,  MsgResponseMobaEnterProgress src)
		{
			// merge fields
			if (src.player_id != default(uint))
			{
				dest.player_id = src.player_id;
			}
		
			// In Merge, a progress of 0 in src never overwrites dest.
			if (src.progress != default(int))
			{
				dest.progress = src.progress;
			}
		
		}
	}
}
