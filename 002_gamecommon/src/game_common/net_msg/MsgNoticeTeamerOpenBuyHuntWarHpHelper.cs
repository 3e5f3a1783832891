/*
 * Copies and merges the result and npc_id fields between two MsgNoticeTeamerOpenBuyHuntWarHp
 * instances. Merge takes only non-zero source values, so a zero never overwrites dest.
 */
using XLua;

namespace game_common.net_msg
{
	/// <summary>
	/// 组队通知队员打开购买互动魂力面板
	/// sender:game recver:game
	/// </summary>
	public class MsgNoticeTeamerOpenBuyHuntWarHpHelper
	{
		public static void Copy(MsgNoticeTeamerOpenBuyHuntWarHp dest, MsgNoticeTeamerOpenBuyHuntWarHp src)
		{
			dest.result = src.result;
			dest.npc_id = src.npc_id;
		}
		
		public static void Merge(MsgNoticeTeamerOpenBuyHuntWarHp dest, MsgNoticeTeamerOpenBuyHuntWarHp src)
		{
			if(src.result != 0)
				dest.result = src.result;
			if(src.npc_id != 0)
				dest.npc_id = src.npc_id;
		}
	}
}
