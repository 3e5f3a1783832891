/*
 * Copy assigns result, while Merge only assigns a nonzero result, so merging a src result of 0
 * keeps dest's value.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgResponseUpgradeJadeStoneHelper
{
	public static void Copy (MsgResponseUpgradeJadeStone dest, MsgResponseUpgradeJadeStone src) {
		dest.result = src.result;
	}

	public static void Merge (MsgResponseUpgradeJadeStone dest, MsgResponseUpgradeJadeStone src) {
		if (src.result != 0) {
			dest.result = src.result;
		}
	}
}
}
