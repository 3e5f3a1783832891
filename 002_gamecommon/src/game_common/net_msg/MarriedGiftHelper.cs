/*
 * Copies a MarriedGift field by field, or merges it so that a zero gift_id or is_take in src
 * leaves dest's value as it was.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MarriedGift 夫妻活动礼包
	public class MarriedGiftHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MarriedGift dest, MarriedGift src)
		{
			dest.gift_id = src.gift_id;
			dest.is_take = src.is_take;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MarriedGift dest, MarriedGift src)
		{
			if (src.gift_id != 0) {
				dest.gift_id = src.gift_id;
			}
			if (src.is_take != 0) {
				dest.is_take = src.is_take;
			}
		}
		#endregion
	}
}
