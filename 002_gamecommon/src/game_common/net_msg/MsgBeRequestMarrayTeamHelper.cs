/*
 * Copies or merges from_id, from_name and ring_id. Here ring_id is a single value compared with 0,
 * not a list as in EngagedInfo. In Merge, 0u, 0 and the empty string each mark a field as unset
 * and leave dest alone.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgBeRequestMarrayTeam 被请求组队
	public class MsgBeRequestMarrayTeamHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgBeRequestMarrayTeam dest, MsgBeRequestMarrayTeam src)
		{
			dest.from_id = src.from_id;
			dest.from_name = src.from_name;
			dest.ring_id = src.ring_id;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgBeRequestMarrayTeam dest, MsgBeRequestMarrayTeam src)
		{
			if (src.from_id != 0u) {
				dest.from_id = src.from_id;
			}
			if (src.from_name != "") {
				dest.from_name = src.from_name;
			}
			if (src.ring_id != 0) {
				dest.ring_id = src.ring_id;
			}
		}
		#endregion
	}
}
