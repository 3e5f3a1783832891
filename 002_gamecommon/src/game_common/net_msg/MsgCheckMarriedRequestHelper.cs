using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedRequest 查看夫妻
	public class MsgCheckMarriedRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedRequest dest, MsgCheckMarriedRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedRequest dest, MsgCheckMarriedRequest src)
		{
		}
		#endregion
	}
}
