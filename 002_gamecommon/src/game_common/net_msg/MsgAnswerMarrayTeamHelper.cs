/*
 * Copies or merges from_id and is_agree. from_id is compared with the unsigned literal 0u and
 * is_agree with 0. In Merge, either zero keeps dest's value.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgAnswerMarrayTeam 回复组队
	public class MsgAnswerMarrayTeamHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgAnswerMarrayTeam dest, MsgAnswerMarrayTeam src)
		{
			dest.from_id = src.from_id;
			dest.is_agree = src.is_agree;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgAnswerMarrayTeam dest, MsgAnswerMarrayTeam src)
		{
			if (src.from_id != 0u) {
				dest.from_id = src.from_id;
			}
			if (src.is_agree != 0) {
				dest.is_agree = src.is_agree;
			}
		}
		#endregion
	}
}
