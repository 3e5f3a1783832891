/*
 * Copies or merges the skill id, open flag and status of a MarriedSkillStatus. Merge treats a zero
 * in src as unset, so merging can never set any of these fields back to zero.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MarriedSkillStatus 夫妻技能状态
	public class MarriedSkillStatusHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MarriedSkillStatus dest, MarriedSkillStatus src)
		{
			dest.skill_id = src.skill_id;
			dest.is_open = src.is_open;
			dest.status = src.status;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MarriedSkillStatus dest, MarriedSkillStatus src)
		{
			if (src.skill_id != 0) {
				dest.skill_id = src.skill_id;
			}
			if (src.is_open != 0) {
				dest.is_open = src.is_open;
			}
			if (src.status != 0) {
				dest.status = src.status;
			}
		}
		#endregion
	}
}
