/*
 * Copy overwrites npc_id unconditionally. Merge copies it only when the source is non-zero: for
 * example, dest 5 with src 0 stays 5.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 组队打开购买互动魂力面板
	/// sender:game recver:game
	/// </summary>
	public class MsgRequesetLeaderOpenBuyHuntWarHpHelper
	{
		public static void Copy(MsgRequesetLeaderOpenBuyHuntWarHp dest, MsgRequesetLeaderOpenBuyHuntWarHp src)
		{
			dest.npc_id = src.npc_id;
		}
		
		public static void Merge(MsgRequesetLeaderOpenBuyHuntWarHp dest, MsgRequesetLeaderOpenBuyHuntWarHp src)
		{
			if(src.npc_id != 0)
				dest.npc_id = src.npc_id;
		}
	}
}
