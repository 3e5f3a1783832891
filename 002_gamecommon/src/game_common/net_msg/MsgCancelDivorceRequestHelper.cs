using UnityEngine;

namespace game_common.net_msg
{
	// MsgCancelDivorceRequest 1.1.33 申请取消离婚
	public class MsgCancelDivorceRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCancelDivorceRequest dest, MsgCancelDivorceRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCancelDivorceRequest dest, MsgCancelDivorceRequest src)
		{
		}
		#endregion
	}
}
