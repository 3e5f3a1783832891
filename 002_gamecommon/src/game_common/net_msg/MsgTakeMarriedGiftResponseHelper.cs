/*
 * Copies or merges the result code of the married gift reply. Merge takes src.result only when it
 * is nonzero and otherwise keeps dest's.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgTakeMarriedGiftResponse 领取夫妻活动礼包响应
	public class MsgTakeMarriedGiftResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgTakeMarriedGiftResponse dest, MsgTakeMarriedGiftResponse src)
		{
			dest.result = src.result;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgTakeMarriedGiftResponse dest, MsgTakeMarriedGiftResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
		#endregion
	}
}
