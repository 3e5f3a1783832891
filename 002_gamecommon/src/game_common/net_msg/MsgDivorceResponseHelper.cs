/*
 * Copies or merges the result code of the divorce reply. Under Merge, a result of 0 in src keeps
 * the result dest already has.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgDivorceResponse 申请离婚(200推108)
	public class MsgDivorceResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgDivorceResponse dest, MsgDivorceResponse src)
		{
			dest.result = src.result;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgDivorceResponse dest, MsgDivorceResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
		#endregion
	}
}
