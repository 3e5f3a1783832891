/*
 * Copy and Merge have empty bodies for this message, so calling either leaves dest unchanged.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 购买圣徽碎片（圣兆之战中）
	/// sender:game recver:game
	/// </summary>
	public class MsgRequestBuyHuntWarTokenHelper
	{
		public static void Copy(MsgRequestBuyHuntWarToken dest, MsgRequestBuyHuntWarToken src)
		{
		}
		
		public static void Merge(MsgRequestBuyHuntWarToken dest, MsgRequestBuyHuntWarToken src)
		{
		}
	}
}
