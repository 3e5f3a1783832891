using UnityEngine;

namespace game_common.net_msg
{
	// MsgFireworkRequest 燃放烟花
	public class MsgFireworkRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgFireworkRequest dest, MsgFireworkRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgFireworkRequest dest, MsgFireworkRequest src)
		{
		}
		#endregion
	}
}
