/*
 * Copies remain_dts and result. Merge checks each field on its own, so src (remain_dts 0, result
 * 2) merged over dest (50, 1) gives (50, 2).
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 砖石购买魂力返回（圣兆之战中）
	/// sender:game recver:game
	/// </summary>
	public class MsgResponseDtsBuyHuntWarHpHelper
	{
		public static void Copy(MsgResponseDtsBuyHuntWarHp dest, MsgResponseDtsBuyHuntWarHp src)
		{
			dest.remain_dts = src.remain_dts;
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseDtsBuyHuntWarHp dest, MsgResponseDtsBuyHuntWarHp src)
		{
			if(src.remain_dts != 0)
				dest.remain_dts = src.remain_dts;
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
