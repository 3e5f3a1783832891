/*
 * Copies or merges the id and lv fields of one passive skill record into another: Copy takes both
 * values as they are, while Merge takes only the nonzero ones.
 */
using ProtoBuf;
using XLua;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	/// <summary>
	/// Helper to Copy and Merge objects.
	/// </summary>
	public class GodWeaponPassiveSkillHelper
	{
		public static void Copy(GodWeaponPassiveSkill dest, GodWeaponPassiveSkill src)
		{
			dest.id = src.id;
			dest.lv = src.lv;
		}

		public static void Merge(GodWeaponPassiveSkill dest, GodWeaponPassiveSkill src)
		{
			if(src.id != 0) dest.id = src.id;
			if(src.lv != 0) dest.lv = src.lv;
		}
	}
}
