/*
 * Copies or merges a list of skill status entries. Copy and Merge behave the same: each clears
 * dest.skill_status_list and adds a new MarriedSkillStatus per src entry, filled by
 * MarriedSkillStatusHelper.Copy.
 */
using UnityEngine;

namespace game_common.net_msg
{
	// MsgSetMarriedSkillStatus 开启/关闭夫妻技能
	public class MsgSetMarriedSkillStatusHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgSetMarriedSkillStatus dest, MsgSetMarriedSkillStatus src)
		{
			dest.skill_status_list.Clear();
			foreach(var item in src.skill_status_list){
				var val = new MarriedSkillStatus();
				global::game_common.net_msg.MarriedSkillStatusHelper.Copy(val, item);
				dest.skill_status_list.Add(val);
			}
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgSetMarriedSkillStatus dest, MsgSetMarriedSkillStatus src)
		{
			// Entries are copied in full, not merged, so an entry with status 0 in src still
			// yields status 0 in dest.
			dest.skill_status_list.Clear();
			foreach(var item in src.skill_status_list){
				var val = new MarriedSkillStatus();
				global::game_common.net_msg.MarriedSkillStatusHelper.Copy(val, item);
				dest.skill_status_list.Add(val);
			}
		}
		#endregion
	}
}
