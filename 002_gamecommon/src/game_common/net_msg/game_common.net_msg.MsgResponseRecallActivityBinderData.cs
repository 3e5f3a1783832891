/*
 * Copy duplicates every field of the message and builds new ActivityTaskData elements through
 * ActivityTaskDataHelper.Copy, so the two messages hold separate list items. Merge overrides
 * scalars and strings only where src is non-zero or non-empty.
 */
using System.Collections.Generic;
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgResponseRecallActivityBinderDataHelper
	{
		public static void Copy(MsgResponseRecallActivityBinderData dest, MsgResponseRecallActivityBinderData src)
		{
			dest.activity_uid = src.activity_uid;
			dest.player_id = src.player_id;
			dest.name = src.name;
			dest.level = src.level;
			dest.head_id = src.head_id;
			// The list is cleared before it is refilled, so dest ends with exactly src's elements,
			// in src's order.
			dest.task_data.Clear();
			List<ActivityTaskData> src_list = src.task_data;
			foreach (ActivityTaskData item_src in src_list) {
				ActivityTaskData item_dest = new ActivityTaskData();
				ActivityTaskDataHelper.Copy(item_dest, item_src);
				dest.task_data.Add(item_dest);
			}
			dest.mine_recall_code = src.mine_recall_code;
		}
		public static void Merge(MsgResponseRecallActivityBinderData dest, MsgResponseRecallActivityBinderData src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
			if (src.player_id != default(int)) {
				dest.player_id = src.player_id;
			}
			if (src.name != "") {
				dest.name = src.name;
			}
			if (src.level != default(int)) {
				dest.level = src.level;
			}
			if (src.head_id != default(int)) {
				dest.head_id = src.head_id;
			}
			// Merge treats task_data as a whole: dest's entries are discarded even when src has
			// none. For example, a src with zero tasks leaves dest with zero.
			dest.task_data.Clear();
			List<ActivityTaskData> src_list = src.task_data;
			foreach (ActivityTaskData item_src in src_list) {
				ActivityTaskData item_dest = new ActivityTaskData();
				ActivityTaskDataHelper.Copy(item_dest, item_src);
				dest.task_data.Add(item_dest);
			}
			if (src.mine_recall_code != "") {
				dest.mine_recall_code = src.mine_recall_code;
			}
		}
	}
}
