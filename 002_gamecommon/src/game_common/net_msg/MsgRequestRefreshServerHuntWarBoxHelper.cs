/*
 * Both methods have empty bodies, so copying or merging these refresh requests changes nothing in
 * dest.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 刷新圣兆战争遗留箱子
	/// sender:game recver:center
	/// </summary>
	public class MsgRequestRefreshServerHuntWarBoxHelper
	{
		public static void Copy(MsgRequestRefreshServerHuntWarBox dest, MsgRequestRefreshServerHuntWarBox src)
		{
		}
		
		public static void Merge(MsgRequestRefreshServerHuntWarBox dest, MsgRequestRefreshServerHuntWarBox src)
		{
		}
	}
}
