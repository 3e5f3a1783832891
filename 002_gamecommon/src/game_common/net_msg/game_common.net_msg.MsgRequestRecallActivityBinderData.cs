/*
 * Copy always takes src.activity_uid, while Merge takes it only when it is non-zero. Merging a src
 * with uid 0 therefore leaves dest unchanged.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestRecallActivityBinderDataHelper
	{
		public static void Copy(MsgRequestRecallActivityBinderData dest, MsgRequestRecallActivityBinderData src)
		{
			dest.activity_uid = src.activity_uid;
		}
		public static void Merge(MsgRequestRecallActivityBinderData dest, MsgRequestRecallActivityBinderData src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
		}
	}
}
