/*
 * Transfers result between two box-opening responses. Copy always assigns it, while Merge assigns
 * it only when it is non-zero, so a zero src result leaves dest as it was.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 打开宝箱返回
	/// sender:center recver:game
	/// </summary>
	public class MsgResponseOpenHuntWarServerRewardBoxHelper
	{
		public static void Copy(MsgResponseOpenHuntWarServerRewardBox dest, MsgResponseOpenHuntWarServerRewardBox src)
		{
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseOpenHuntWarServerRewardBox dest, MsgResponseOpenHuntWarServerRewardBox src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
