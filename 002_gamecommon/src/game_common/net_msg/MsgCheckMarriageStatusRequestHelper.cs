using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriageStatusRequest 查询婚姻状态
	public class MsgCheckMarriageStatusRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriageStatusRequest dest, MsgCheckMarriageStatusRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriageStatusRequest dest, MsgCheckMarriageStatusRequest src)
		{
		}
		#endregion
	}
}
