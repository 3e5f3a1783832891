/*
 * Copies gift_id_list into dest. Copy and Merge do the same thing: both clear dest's list and
 * append every id from src, so merging an empty list empties dest.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgResponseGetTakenMarryGift 查询可领取的结婚礼包
	public class MsgResponseGetTakenMarryGiftHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgResponseGetTakenMarryGift dest, MsgResponseGetTakenMarryGift src)
		{
			dest.gift_id_list.Clear();
			foreach(var item in src.gift_id_list){
				dest.gift_id_list.Add(item);
			}
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgResponseGetTakenMarryGift dest, MsgResponseGetTakenMarryGift src)
		{
			dest.gift_id_list.Clear();
			foreach(var item in src.gift_id_list){
				dest.gift_id_list.Add(item);
			}
		}
		#endregion
	}
}
