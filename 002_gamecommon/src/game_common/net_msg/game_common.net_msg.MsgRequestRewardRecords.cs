/*
 * Copy sets activity_uid from src, and Merge does so only when the src value is non-zero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestRewardRecordsHelper
	{
		public static void Copy(MsgRequestRewardRecords dest, MsgRequestRewardRecords src)
		{
			dest.activity_uid = src.activity_uid;
		}
		public static void Merge(MsgRequestRewardRecords dest, MsgRequestRewardRecords src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
		}
	}
}
