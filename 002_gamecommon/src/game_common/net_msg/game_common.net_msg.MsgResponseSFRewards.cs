/*
 * Copy and Merge for MsgResponseSFRewards assign activity_uid (Merge only when it is non-zero).
 * Both rebuild the rewards list from copies made by SpringFestivalRewardsHelper.Copy.
 */
using System.Collections.Generic;
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseSFRewardsHelper
	{
		public static void Copy(MsgResponseSFRewards dest, MsgResponseSFRewards src)
		{
			dest.activity_uid = src.activity_uid;
			dest.rewards.Clear();
			List<SpringFestivalRewards> src_list = src.rewards;
			foreach (SpringFestivalRewards item_src in src_list) {
				SpringFestivalRewards item_dest = new SpringFestivalRewards();
				SpringFestivalRewardsHelper.Copy(item_dest, item_src);
				dest.rewards.Add(item_dest);
			}
		}
		public static void Merge(MsgResponseSFRewards dest, MsgResponseSFRewards src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
			// Merge does not append: dest.rewards ends up holding exactly src's rewards, as new
			// objects.
			dest.rewards.Clear();
			List<SpringFestivalRewards> src_list = src.rewards;
			foreach (SpringFestivalRewards item_src in src_list) {
				SpringFestivalRewards item_dest = new SpringFestivalRewards();
				SpringFestivalRewardsHelper.Copy(item_dest, item_src);
				dest.rewards.Add(item_dest);
			}
		}
	}
}
