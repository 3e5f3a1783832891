/*
 * Copy mirrors src.activitys into dest. When src's is null it sets dest's to null; otherwise it
 * fills an existing or new CommonActivitys through CommonActivitysHelper.Copy.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class MsgReponseCommonActivitysHelper
	{
		public static void Copy(MsgReponseCommonActivitys dest, MsgReponseCommonActivitys src)
		{
			if (src.activitys == null) {
				dest.activitys = null;
			} else {
				if (dest.activitys == null) {
					dest.activitys = new CommonActivitys();
				}
				CommonActivitysHelper.Copy(dest.activitys, src.activitys);
			}
		}
		public static void Merge(MsgReponseCommonActivitys dest, MsgReponseCommonActivitys src)
		{
			// Merge never clears dest.activitys, so a null in src leaves dest untouched.
			if (src.activitys != null) {
				if (dest.activitys == null) {
					dest.activitys = new CommonActivitys();
				}
				CommonActivitysHelper.Merge(dest.activitys, src.activitys);
			}
		}
	}
}
