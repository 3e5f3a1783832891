/*
 * Copies the gift_id of a married gift request, or merges it so that a zero gift_id in src does
 * not replace the one already in dest.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgTakeMarriedGiftRequest 领取夫妻活动礼包
	public class MsgTakeMarriedGiftRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgTakeMarriedGiftRequest dest, MsgTakeMarriedGiftRequest src)
		{
			dest.gift_id = src.gift_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgTakeMarriedGiftRequest dest, MsgTakeMarriedGiftRequest src)
		{
			if (src.gift_id != 0) {
				dest.gift_id = src.gift_id;
			}
		}
		#endregion
	}
}
