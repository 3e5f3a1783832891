/*
 * Copy always assigns exchangeid, while Merge assigns it only when the source value is nonzero, so
 * a 0 in src leaves dest unchanged.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class MsgRequestExchangeItemAutoBuyHelper
{
	public static void Copy (MsgRequestExchangeItemAutoBuy dest, MsgRequestExchangeItemAutoBuy src) {
		dest.exchangeid = src.exchangeid;
	}

	public static void Merge (MsgRequestExchangeItemAutoBuy dest, MsgRequestExchangeItemAutoBuy src) {
		if (src.exchangeid != 0) {
			dest.exchangeid = src.exchangeid;
		}
	}
}
}
