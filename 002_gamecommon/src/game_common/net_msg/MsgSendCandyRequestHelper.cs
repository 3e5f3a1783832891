using UnityEngine;

namespace game_common.net_msg
{
	// MsgSendCandyRequest 发喜糖
	public class MsgSendCandyRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgSendCandyRequest dest, MsgSendCandyRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgSendCandyRequest dest, MsgSendCandyRequest src)
		{
		}
		#endregion
	}
}
