/*
 * Registers the three exchange message types with MsgFactory. Each id passed equals the MsgId that
 * type's constructor assigns, so keep the two in step.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class ExchangeMsg_register
{
	public static void Register(){
		MsgFactory.RegCreator<MsgRequestExchangeItem>(3091572777);
		MsgFactory.RegCreator<MsgRequestExchangeItemAutoBuy>(2765676446);
		MsgFactory.RegCreator<MsgResponseExchangeItem>(1228042354);
	}
}
}
