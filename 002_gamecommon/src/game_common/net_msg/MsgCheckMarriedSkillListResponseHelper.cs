/*
 * Copies or merges the skill list reply. Each entry is built as a new MarriedSkill through
 * MarriedSkillHelper.Copy, so dest owns its own objects.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedSkillListResponse 查询夫妻技能响应
	public class MsgCheckMarriedSkillListResponseHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedSkillListResponse dest, MsgCheckMarriedSkillListResponse src)
		{
			dest.result = src.result;
			dest.skill_list.Clear();
			foreach(var item in src.skill_list){
				var val = new MarriedSkill();
				global::game_common.net_msg.MarriedSkillHelper.Copy(val, item);
				dest.skill_list.Add(val);
			}
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedSkillListResponse dest, MsgCheckMarriedSkillListResponse src)
		{
			if (src.result != 0) {
				dest.result = src.result;
			}
			// Only result is guarded in Merge. skill_list is always cleared and refilled, so an
			// empty src list leaves dest with no skills.
			dest.skill_list.Clear();
			foreach(var item in src.skill_list){
				var val = new MarriedSkill();
				global::game_common.net_msg.MarriedSkillHelper.Copy(val, item);
				dest.skill_list.Add(val);
			}
		}
		#endregion
	}
}
