/*
 * Copy takes activity_uid from src, and Merge takes it only when src's value is not 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestSFRewardsHelper
	{
		public static void Copy(MsgRequestSFRewards dest, MsgRequestSFRewards src)
		{
			dest.activity_uid = src.activity_uid;
		}
		public static void Merge(MsgRequestSFRewards dest, MsgRequestSFRewards src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
		}
	}
}
