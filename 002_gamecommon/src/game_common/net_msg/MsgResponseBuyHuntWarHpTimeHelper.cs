/*
 * Copies the time field. Merge treats zero as unset, so dest.time changes only when src.time is
 * non-zero.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 购买魂力返回（圣兆之战中）
	/// sender:game recver:game
	/// </summary>
	public class MsgResponseBuyHuntWarHpTimeHelper
	{
		public static void Copy(MsgResponseBuyHuntWarHpTime dest, MsgResponseBuyHuntWarHpTime src)
		{
			dest.time = src.time;
		}
		
		public static void Merge(MsgResponseBuyHuntWarHpTime dest, MsgResponseBuyHuntWarHpTime src)
		{
			if(src.time != 0)
				dest.time = src.time;
		}
	}
}
