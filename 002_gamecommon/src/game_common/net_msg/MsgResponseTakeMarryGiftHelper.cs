/*
 * Copies the gift_id of the take-gift reply, or merges it so that a gift_id of 0 in src leaves
 * dest's id as it was.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgResponseTakeMarryGift 领取结婚礼包
	public class MsgResponseTakeMarryGiftHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgResponseTakeMarryGift dest, MsgResponseTakeMarryGift src)
		{
			dest.gift_id = src.gift_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgResponseTakeMarryGift dest, MsgResponseTakeMarryGift src)
		{
			if (src.gift_id != 0) {
				dest.gift_id = src.gift_id;
			}
		}
		#endregion
	}
}
