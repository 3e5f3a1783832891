/*
 * Copies a MarriedSkill, or merges it so that only a nonzero skill_id or is_open from src replaces
 * the matching field of dest.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MarriedSkill 夫妻技能
	public class MarriedSkillHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MarriedSkill dest, MarriedSkill src)
		{
			dest.skill_id = src.skill_id;
			dest.is_open = src.is_open;
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MarriedSkill dest, MarriedSkill src)
		{
			if (src.skill_id != 0) {
				dest.skill_id = src.skill_id;
			}
			if (src.is_open != 0) {
				dest.is_open = src.is_open;
			}
		}
		#endregion
	}
}
