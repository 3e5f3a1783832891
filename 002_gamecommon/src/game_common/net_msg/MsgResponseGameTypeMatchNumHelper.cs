/*
 * Copies or merges the match count; Merge treats a src match_num of 0 as unset and keeps dest's
 * count.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseGameTypeMatchNumHelper
	{
		public static void Copy(MsgResponseGameTypeMatchNum dest,  MsgResponseGameTypeMatchNum src)
		{
			// copy fields
			dest.match_num = src.match_num;
		
		}

		//
		// merge src into dest
		//
		public static void Merge(MsgResponseGameTypeMatchNum dest,  MsgResponseGameTypeMatchNum src)
		{
			// merge fields
			if (src.match_num != default(int))
			{
				dest.match_num = src.match_num;
			}
		
		}
	}
}
