/*
 * Copies and merges a message made of activity_uid and a list of SpringFestivalRewardRecord. Both
 * methods rebuild dest.reward_records from fresh element copies made by
 * SpringFestivalRewardRecordHelper.Copy, so dest never shares element objects with src.
 */
using System.Collections.Generic;
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseGashaponRewardRecordsHelper
	{
		public static void Copy(MsgResponseGashaponRewardRecords dest, MsgResponseGashaponRewardRecords src)
		{
			dest.activity_uid = src.activity_uid;
			dest.reward_records.Clear();
			List<SpringFestivalRewardRecord> src_list = src.reward_records;
			foreach (SpringFestivalRewardRecord item_src in src_list) {
				SpringFestivalRewardRecord item_dest = new SpringFestivalRewardRecord();
				SpringFestivalRewardRecordHelper.Copy(item_dest, item_src);
				dest.reward_records.Add(item_dest);
			}
		}
		public static void Merge(MsgResponseGashaponRewardRecords dest, MsgResponseGashaponRewardRecords src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
			// Unlike the scalar field, the list is replaced rather than combined, so an empty src
			// list empties dest's list.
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
