/*
 * Copies the is_use_gold choice of a divorce request, or merges it so that a zero in src does not
 * replace a nonzero value in dest.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgDivorceRequest 申请离婚
	public class MsgDivorceRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgDivorceRequest dest, MsgDivorceRequest src)
		{
			dest.is_use_gold = src.is_use_gold;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgDivorceRequest dest, MsgDivorceRequest src)
		{
			if (src.is_use_gold != 0) {
				dest.is_use_gold = src.is_use_gold;
			}
		}
		#endregion
	}
}
