/*
 * Copies the result field. Merge assigns it only when src.result is non-zero, so an existing dest
 * result survives a zero src.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// sender:center recver:game
	/// </summary>
	public class MsgResponseLeaveDefenseMatchHelper
	{
		public static void Copy(MsgResponseLeaveDefenseMatch dest, MsgResponseLeaveDefenseMatch src)
		{
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseLeaveDefenseMatch dest, MsgResponseLeaveDefenseMatch src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
