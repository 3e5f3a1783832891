/*
 * Copy assigns result and itemid, while Merge assigns each only when nonzero, following Write's
 * rule that 0 means the field is absent.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgResponseExchangeItemHelper
{
	public static void Copy (MsgResponseExchangeItem dest, MsgResponseExchangeItem src) {
		dest.result = src.result;
		dest.itemid = src.itemid;
	}

	public static void Merge (MsgResponseExchangeItem dest, MsgResponseExchangeItem src) {
		if (src.result != 0) {
			dest.result = src.result;
		}
		if (src.itemid != 0) {
			dest.itemid = src.itemid;
		}
	}
}
}
