/*
 * Copy assigns both fields unconditionally. Merge keeps dest's value wherever src has a uid of 0
 * or an empty recall_code.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgRequestRecallActivityBindHelper
	{
		public static void Copy(MsgRequestRecallActivityBind dest, MsgRequestRecallActivityBind src)
		{
			dest.activity_uid = src.activity_uid;
			dest.recall_code = src.recall_code;
		}
		public static void Merge(MsgRequestRecallActivityBind dest, MsgRequestRecallActivityBind src)
		{
			if (src.activity_uid != default(int)) {
				dest.activity_uid = src.activity_uid;
			}
			if (src.recall_code != "") {
				dest.recall_code = src.recall_code;
			}
		}
	}
}
