/*
 * Copies or merges ActivityTaskData field by field. Merge overwrites dest only where src holds a
 * non-zero value, so a zero never clears dest.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class ActivityTaskDataHelper
	{
		public static void Copy(ActivityTaskData dest, ActivityTaskData src)
		{
			dest.id = src.id;
			dest.num = src.num;
		}
		public static void Merge(ActivityTaskData dest, ActivityTaskData src)
		{
			if (src.id != default(int)) {
				dest.id = src.id;
			}
			if (src.num != default(int)) {
				dest.num = src.num;
			}
		}
	}
}
