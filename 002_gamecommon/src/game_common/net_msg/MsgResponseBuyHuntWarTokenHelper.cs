/*
 * Copies result between two token responses. Merge leaves dest.result alone when src.result is
 * zero, so a zero can never be merged in.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 购买圣徽碎片返回（圣兆之战中）
	/// sender:game recver:game
	/// </summary>
	public class MsgResponseBuyHuntWarTokenHelper
	{
		public static void Copy(MsgResponseBuyHuntWarToken dest, MsgResponseBuyHuntWarToken src)
		{
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseBuyHuntWarToken dest, MsgResponseBuyHuntWarToken src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
