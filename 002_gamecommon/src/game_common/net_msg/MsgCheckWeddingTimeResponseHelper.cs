/*
 * Copies or merges wedding_time. Merge ignores a zero in src and keeps dest's time, while Copy
 * takes the zero too.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckWeddingTimeResponse 查询婚礼时间
	public class MsgCheckWeddingTimeResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckWeddingTimeResponse dest, MsgCheckWeddingTimeResponse src)
		{
			dest.wedding_time = src.wedding_time;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckWeddingTimeResponse dest, MsgCheckWeddingTimeResponse src)
		{
			if (src.wedding_time != 0) {
				dest.wedding_time = src.wedding_time;
			}
		}
		#endregion
	}
}
