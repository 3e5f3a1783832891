/*
 * Copies the result code of a divorce-answer response, or merges it. When merging, a result of 0
 * in src leaves dest's result unchanged.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgAnswerDivorceResponse 1.1.33 响应离婚申请(200推108)
	public class MsgAnswerDivorceResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgAnswerDivorceResponse dest, MsgAnswerDivorceResponse src)
		{
			dest.result = src.result;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgAnswerDivorceResponse dest, MsgAnswerDivorceResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
		#endregion
	}
}
