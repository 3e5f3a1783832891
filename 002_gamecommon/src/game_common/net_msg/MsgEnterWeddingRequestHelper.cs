/*
 * Copies the uid of the wedding to enter, or merges it so that a zero uid in src leaves dest's uid
 * as it was.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgEnterWeddingRequest 进入婚礼
	public class MsgEnterWeddingRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgEnterWeddingRequest dest, MsgEnterWeddingRequest src)
		{
			dest.uid = src.uid;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgEnterWeddingRequest dest, MsgEnterWeddingRequest src)
		{
			if (src.uid != 0) {
				dest.uid = src.uid;
			}
		}
		#endregion
	}
}
