using UnityEngine;

namespace game_common.net_msg
{
	// MsgCheckMarriedSkillListRequest 查询夫妻技能列表
	public class MsgCheckMarriedSkillListRequestHelper
	{
		#region 拷贝
		// 拷贝一份
		public static void Copy (MsgCheckMarriedSkillListRequest dest, MsgCheckMarriedSkillListRequest src)
		{
		}
		#endregion

		#region 合并未默认值的属性
		// 合并未默认值的属性
		public static void Merge (MsgCheckMarriedSkillListRequest dest, MsgCheckMarriedSkillListRequest src)
		{
		}
		#endregion
	}
}
