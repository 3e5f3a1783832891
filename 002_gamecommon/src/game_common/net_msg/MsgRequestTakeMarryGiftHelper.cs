/*
 * Copies the requested gift_id, or merges it so that a gift_id of 0 in src counts as unset and
 * dest keeps its own.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgRequestTakeMarryGift 领取结婚礼包
	public class MsgRequestTakeMarryGiftHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgRequestTakeMarryGift dest, MsgRequestTakeMarryGift src)
		{
			dest.gift_id = src.gift_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgRequestTakeMarryGift dest, MsgRequestTakeMarryGift src)
		{
			if (src.gift_id != 0) {
				dest.gift_id = src.gift_id;
			}
		}
		#endregion
	}
}
