using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckWeddingTimeRequest 查询婚礼时间
	public class MsgCheckWeddingTimeRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckWeddingTimeRequest dest, MsgCheckWeddingTimeRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckWeddingTimeRequest dest, MsgCheckWeddingTimeRequest src)
		{
		}
		#endregion
	}
}
