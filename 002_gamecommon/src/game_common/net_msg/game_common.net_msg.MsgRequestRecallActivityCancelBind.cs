/*
 * Copy assigns activity_uid outright. Merge ignores a zero value in src and keeps the uid already
 * in dest.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestRecallActivityCancelBindHelper
	{
		public static void Copy(MsgRequestRecallActivityCancelBind dest, MsgRequestRecallActivityCancelBind src)
		{
			dest.activity_uid = src.activity_uid;
		}
		public static void Merge(MsgRequestRecallActivityCancelBind dest, MsgRequestRecallActivityCancelBind src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
		}
	}
}
