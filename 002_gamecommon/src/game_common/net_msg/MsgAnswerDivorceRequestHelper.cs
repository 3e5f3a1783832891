/*
 * Copies or merges the single is_accept field. Merge skips a zero is_accept, so a zero reply in
 * src never overwrites a nonzero one in dest.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgAnswerDivorceRequest 1.1.33 响应离婚申请
	public class MsgAnswerDivorceRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgAnswerDivorceRequest dest, MsgAnswerDivorceRequest src)
		{
			dest.is_accept = src.is_accept;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgAnswerDivorceRequest dest, MsgAnswerDivorceRequest src)
		{
			if (src.is_accept != 0) {
				dest.is_accept = src.is_accept;
			}
		}
		#endregion
	}
}
