/*
 * Copies or merges the result code of the ring purchase reply. Merge takes src.result only when it
 * is nonzero.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgBuyRingResponse 购买婚戒(200推108)
	public class MsgBuyRingResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgBuyRingResponse dest, MsgBuyRingResponse src)
		{
			dest.result = src.result;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgBuyRingResponse dest, MsgBuyRingResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
		}
		#endregion
	}
}
