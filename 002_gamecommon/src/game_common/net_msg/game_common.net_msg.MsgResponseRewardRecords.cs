/*
 * Provides Copy and Merge for a message of activity_uid plus reward_records. Each record is cloned
 * into a new SpringFestivalRewardRecord rather than shared.
 */
using System.Collections.Generic;
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseRewardRecordsHelper
	{
		public static void Copy(MsgResponseRewardRecords dest, MsgResponseRewardRecords src)
		{
			dest.activity_uid = src.activity_uid;
			// Clearing first means dest's earlier records are dropped, not kept alongside src's.
			dest.reward_records.Clear();
			List<SpringFestivalRewardRecord> src_list = src.reward_records;
			foreach (SpringFestivalRewardRecord item_src in src_list) {
				SpringFestivalRewardRecord item_dest = new SpringFestivalRewardRecord();
				SpringFestivalRewardRecordHelper.Copy(item_dest, item_src);
				dest.reward_records.Add(item_dest);
			}
		}
		public static void Merge(MsgResponseRewardRecords dest, MsgResponseRewardRecords src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
			// Merge keeps dest.activity_uid when src's is 0, but it still replaces the whole
			// record list with src's, even an empty one.
			dest.reward_records.Clear();
			List<SpringFestivalRewardRecord> src_list = src.reward_records;
			foreach (SpringFestivalRewardRecord item_src in src_list) {
				SpringFestivalRewardRecord item_dest = new SpringFestivalRewardRecord();
				SpringFestivalRewardRecordHelper.Copy(item_dest, item_src);
				dest.reward_records.Add(item_dest);
			}
		}
	}
}
