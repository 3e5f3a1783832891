using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckDivorceRequest 查询离婚状态
	public class MsgCheckDivorceRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckDivorceRequest dest, MsgCheckDivorceRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckDivorceRequest dest, MsgCheckDivorceRequest src)
		{
		}
		#endregion
	}
}
