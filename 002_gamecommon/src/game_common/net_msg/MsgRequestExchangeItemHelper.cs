/*
 * Copy assigns exchangeid and count, while Merge assigns each only when nonzero, so merging a
 * count of 0 over a count of 3 leaves 3.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgRequestExchangeItemHelper
{
	public static void Copy (MsgRequestExchangeItem dest, MsgRequestExchangeItem src) {
		dest.exchangeid = src.exchangeid;
		dest.count = src.count;
	}

	public static void Merge (MsgRequestExchangeItem dest, MsgRequestExchangeItem src) {
		if (src.exchangeid != 0) {
			dest.exchangeid = src.exchangeid;
		}
		if (src.count != 0) {
			dest.count = src.count;
		}
	}
}
}
