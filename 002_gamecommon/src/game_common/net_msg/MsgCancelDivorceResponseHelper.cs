/*
 * Copies the result code of a cancel-divorce reply, or merges it. Merge ignores a zero src.result,
 * and dest keeps its own.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCancelDivorceResponse 1.1.33 申请取消离婚(200推108)
	public class MsgCancelDivorceResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCancelDivorceResponse dest, MsgCancelDivorceResponse src)
		{
			dest.result = src.result;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCancelDivorceResponse dest, MsgCancelDivorceResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
		#endregion
	}
}
