using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedGiftListRequest 查询夫妻活动礼包列表
	public class MsgCheckMarriedGiftListRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedGiftListRequest dest, MsgCheckMarriedGiftListRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedGiftListRequest dest, MsgCheckMarriedGiftListRequest src)
		{
		}
		#endregion
	}
}
