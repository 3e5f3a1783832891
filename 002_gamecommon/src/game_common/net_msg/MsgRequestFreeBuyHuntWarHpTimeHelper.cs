/*
 * Copy and Merge transfer nothing for this message type and return without touching dest or src.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 免费购买魂力（圣兆之战中）
	/// sender:game recver:game
	/// </summary>
	public class MsgRequestFreeBuyHuntWarHpTimeHelper
	{
		public static void Copy(MsgRequestFreeBuyHuntWarHpTime dest, MsgRequestFreeBuyHuntWarHpTime src)
		{
		}
		
		public static void Merge(MsgRequestFreeBuyHuntWarHpTime dest, MsgRequestFreeBuyHuntWarHpTime src)
		{
		}
	}
}
