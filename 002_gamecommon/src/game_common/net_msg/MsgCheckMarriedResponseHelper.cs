/*
 * Copies or merges result, total and married_pos of the check-married reply. In Merge each field
 * moves only when src holds a nonzero value, so a src with total = 3 and result = 0 updates total
 * alone.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedResponse 查看夫妻响应
	public class MsgCheckMarriedResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedResponse dest, MsgCheckMarriedResponse src)
		{
			dest.result = src.result;
			dest.total = src.total;
			dest.married_pos = src.married_pos;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedResponse dest, MsgCheckMarriedResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
			if (src.total != 0) {
				dest.total = src.total;
			}
			if (src.married_pos != 0) {
				dest.married_pos = src.married_pos;
			}
		}
		#endregion
	}
}
