/*
 * Copies the requested ring_id, or merges it so that a ring_id of 0 in src keeps whatever ring
 * dest already names.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgBuyRingRequest 购买婚戒
	public class MsgBuyRingRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgBuyRingRequest dest, MsgBuyRingRequest src)
		{
			dest.ring_id = src.ring_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgBuyRingRequest dest, MsgBuyRingRequest src)
		{
			if (src.ring_id != 0) {
				dest.ring_id = src.ring_id;
			}
		}
		#endregion
	}
}
