/*
 * Copies or merges the gift list reply, together with its total, married_pos and married_time.
 * Each gift is rebuilt as a new MarriedGift through MarriedGiftHelper.Copy, so dest holds its own
 * gift objects.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedGiftListResponse 查询夫妻活动礼包列表响应
	public class MsgCheckMarriedGiftListResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedGiftListResponse dest, MsgCheckMarriedGiftListResponse src)
		{
			dest.gift_list.Clear();
			foreach(var item in src.gift_list){
				var val = new MarriedGift();
				global::game_common.net_msg.MarriedGiftHelper.Copy(val, item);
				dest.gift_list.Add(val);
			}
			dest.total = src.total;
			dest.married_pos = src.married_pos;
			dest.married_time = src.married_time;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedGiftListResponse dest, MsgCheckMarriedGiftListResponse src)
		{
			// The list is replaced, not merged. Merge empties dest.gift_list even when src's list
			// is empty, and it copies each gift in full rather than merging it.
			dest.gift_list.Clear();
			foreach(var item in src.gift_list){
				var val = new MarriedGift();
				global::game_common.net_msg.MarriedGiftHelper.Copy(val, item);
				dest.gift_list.Add(val);
			}
			if (src.total != 0) {
				dest.total = src.total;
			}
			if (src.married_pos != 0) {
				dest.married_pos = src.married_pos;
			}
			if (src.married_time != 0) {
				dest.married_time = src.married_time;
			}
		}
		#endregion
	}
}
