/*
 * Copies monster_uid between two MsgRequestLeaveDefenseMatch objects. Merge skips a zero source
 * value, so it cannot reset a uid that is already set.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 提前离开圣徽防守
	/// sender:game recver:center
	/// </summary>
	public class MsgRequestLeaveDefenseMatchHelper
	{
		public static void Copy(MsgRequestLeaveDefenseMatch dest, MsgRequestLeaveDefenseMatch src)
		{
			dest.monster_uid = src.monster_uid;
		}
		
		public static void Merge(MsgRequestLeaveDefenseMatch dest, MsgRequestLeaveDefenseMatch src)
		{
			if(src.monster_uid != 0)
				dest.monster_uid = src.monster_uid;
		}
	}
}
