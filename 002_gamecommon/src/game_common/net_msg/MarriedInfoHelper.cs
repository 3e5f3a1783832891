/*
 * Copies or merges marriage records, covering both partners, the wedding and any divorce. Copy
 * overwrites all eleven fields. Merge treats 0 and the empty string as absent and keeps dest's
 * value for those fields.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MarriedInfo 婚姻信息
	public class MarriedInfoHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MarriedInfo dest, MarriedInfo src)
		{
			dest.propose_id = src.propose_id;
			dest.receive_id = src.receive_id;
			dest.propose_name = src.propose_name;
			dest.receive_name = src.receive_name;
			dest.married_time = src.married_time;
			dest.married_pos = src.married_pos;
			dest.married_reward = src.married_reward;
			dest.divorce_id = src.divorce_id;
			dest.divorce_name = src.divorce_name;
			dest.divorce_time = src.divorce_time;
			dest.has_wedding = src.has_wedding;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MarriedInfo dest, MarriedInfo src)
		{
			// Each guard below works alone. For example, a src that sets only divorce_id = 7 and
			// divorce_time changes just those two fields in dest.
			if (src.propose_id != 0) {
				dest.propose_id = src.propose_id;
			}
			if (src.receive_id != 0) {
				dest.receive_id = src.receive_id;
			}
			if (src.propose_name != "") {
				dest.propose_name = src.propose_name;
			}
			if (src.receive_name != "") {
				dest.receive_name = src.receive_name;
			}
			if (src.married_time != 0) {
				dest.married_time = src.married_time;
			}
			if (src.married_pos != 0) {
				dest.married_pos = src.married_pos;
			}
			if (src.married_reward != 0) {
				dest.married_reward = src.married_reward;
			}
			if (src.divorce_id != 0) {
				dest.divorce_id = src.divorce_id;
			}
			// A null divorce_name is not equal to "", so Merge copies it over dest's value.
			if (src.divorce_name != "") {
				dest.divorce_name = src.divorce_name;
			}
			if (src.divorce_time != 0) {
				dest.divorce_time = src.divorce_time;
			}
			if (src.has_wedding != 0) {
				dest.has_wedding = src.has_wedding;
			}
		}
		#endregion
	}
}
