/*
 * Copies result between two refresh responses. In Merge a zero src.result counts as absent and
 * dest.result keeps its value; for example, 7 stays 7.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 刷新圣兆战争遗留箱子
	/// sender:center recver:game
	/// </summary>
	public class MsgResponseRefreshServerHuntWarBoxHelper
	{
		public static void Copy(MsgResponseRefreshServerHuntWarBox dest, MsgResponseRefreshServerHuntWarBox src)
		{
			dest.result = src.result;
		}
		
		public static void Merge(MsgResponseRefreshServerHuntWarBox dest, MsgResponseRefreshServerHuntWarBox src)
		{
			if(src.result != 0)
				dest.result = src.result;
		}
	}
}
