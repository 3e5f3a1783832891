/*
 * Copies or merges iteruid and inter_id as they stand. iteruid is compared with 0u and inter_id
 * with 0, and in Merge a zero in either keeps dest's value.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgTakeCandyRequest 领取喜糖
	public class MsgTakeCandyRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgTakeCandyRequest dest, MsgTakeCandyRequest src)
		{
			dest.iteruid = src.iteruid;
			dest.inter_id = src.inter_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgTakeCandyRequest dest, MsgTakeCandyRequest src)
		{
			if (src.iteruid != 0u) {
				dest.iteruid = src.iteruid;
			}
			if (src.inter_id != 0) {
				dest.inter_id = src.inter_id;
			}
		}
		#endregion
	}
}
