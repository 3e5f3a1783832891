/*
 * Copies or merges the divorce status reply. It holds the flag, the other party's id and name, the
 * divorce time and the mate's logout time. Merge skips zeros and empty strings field by field.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckDivorceResponse 查询离婚状态返回
	public class MsgCheckDivorceResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckDivorceResponse dest, MsgCheckDivorceResponse src)
		{
			dest.is_divorce = src.is_divorce;
			dest.divorce_id = src.divorce_id;
			dest.divorce_name = src.divorce_name;
			dest.divorce_time = src.divorce_time;
			dest.mate_logout_time = src.mate_logout_time;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckDivorceResponse dest, MsgCheckDivorceResponse src)
		{
			// Merge skips is_divorce = 0, so it cannot clear a divorce flag that dest already
			// holds. Only Copy can do that.
			if (src.is_divorce != 0) {
				dest.is_divorce = src.is_divorce;
			}
			if (src.divorce_id != 0) {
				dest.divorce_id = src.divorce_id;
			}
			if (src.divorce_name != "") {
				dest.divorce_name = src.divorce_name;
			}
			if (src.divorce_time != 0) {
				dest.divorce_time = src.divorce_time;
			}
			if (src.mate_logout_time != 0) {
				dest.mate_logout_time = src.mate_logout_time;
			}
		}
		#endregion
	}
}
