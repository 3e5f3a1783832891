/*
 * Copies or merges the marriage status reply. The nested EngagedInfo goes through
 * EngagedInfoHelper, so the engagement data lands in an object owned by dest rather than shared
 * with src.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriageStatusResponse 查询婚姻状态返回(200推108)
	public class MsgCheckMarriageStatusResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriageStatusResponse dest, MsgCheckMarriageStatusResponse src)
		{
			dest.status = src.status;
			// Copy mirrors absence: a null src.engaged_info makes dest's null too. Otherwise an
			// existing dest object is reused and overwritten.
			if (src.engaged_info == null) {
				dest.engaged_info = null;
			} else {
				if (dest.engaged_info == null) {
					dest.engaged_info = new EngagedInfo();
				}
				global::game_common.net_msg.EngagedInfoHelper.Copy(dest.engaged_info, src.engaged_info);
			}
			dest.has_married = src.has_married;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriageStatusResponse dest, MsgCheckMarriageStatusResponse src)
		{
			if (src.status != 0) {
				dest.status = src.status;
			}
			// Merge acts only on a present src.engaged_info. A null one leaves dest's engagement
			// untouched.
			if (src.engaged_info != null) {
				if (dest.engaged_info == null) {
					dest.engaged_info = new EngagedInfo();
				}
				global::game_common.net_msg.EngagedInfoHelper.Merge(dest.engaged_info, src.engaged_info);
			}
			if (src.has_married != 0) {
				dest.has_married = src.has_married;
			}
		}
		#endregion
	}
}
