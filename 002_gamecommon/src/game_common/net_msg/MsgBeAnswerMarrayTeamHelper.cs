/*
 * Copies or merges is_agree and from_name. Copy takes both unconditionally. Merge keeps dest's
 * is_agree when src has 0, and keeps dest's from_name when src has the empty string.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgBeAnswerMarrayTeam 能否组队(200给108)
	public class MsgBeAnswerMarrayTeamHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgBeAnswerMarrayTeam dest, MsgBeAnswerMarrayTeam src)
		{
			dest.is_agree = src.is_agree;
			dest.from_name = src.from_name;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgBeAnswerMarrayTeam dest, MsgBeAnswerMarrayTeam src)
		{
			if (src.is_agree != 0) {
				dest.is_agree = src.is_agree;
			}
			if (src.from_name != "") {
				dest.from_name = src.from_name;
			}
		}
		#endregion
	}
}
