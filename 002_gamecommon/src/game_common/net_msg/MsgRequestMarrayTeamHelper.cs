/*
 * Copies or merges target_id and ring_id of a team request. target_id is tested against 0u and
 * ring_id against 0, and in Merge either zero keeps dest's current value.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgRequestMarrayTeam 请求组队
	public class MsgRequestMarrayTeamHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgRequestMarrayTeam dest, MsgRequestMarrayTeam src)
		{
			dest.target_id = src.target_id;
			dest.ring_id = src.ring_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgRequestMarrayTeam dest, MsgRequestMarrayTeam src)
		{
			if (src.target_id != 0u) {
				dest.target_id = src.target_id;
			}
			if (src.ring_id != 0) {
				dest.ring_id = src.ring_id;
			}
		}
		#endregion
	}
}
