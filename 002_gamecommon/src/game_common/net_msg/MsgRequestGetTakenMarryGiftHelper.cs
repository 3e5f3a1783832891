using UnityEngine;

namespace game_common.net_msg
{
	// MsgRequestGetTakenMarryGift 查询可领取的结婚礼包
	public class MsgRequestGetTakenMarryGiftHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgRequestGetTakenMarryGift dest, MsgRequestGetTakenMarryGift src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgRequestGetTakenMarryGift dest, MsgRequestGetTakenMarryGift src)
		{
		}
		#endregion
	}
}
