/*
 * Pairs each of the five transfer message types with a numeric id through MsgFactory.RegCreator;
 * every id equals the MsgId that the type's constructor assigns.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;

namespace game_common.net_msg
{
	public class TransferMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestFinishTransferTask>(1789281084u);
			MsgFactory.RegCreator<MsgRequestSpendTransfer>(218272733u);
			MsgFactory.RegCreator<MsgResponseTransferSuccess>(3065609984u);
			MsgFactory.RegCreator<MsgRequestTransferLight>(3712723845u);
			MsgFactory.RegCreator<MsgResponseTransferLight>(553866273u);
		}
	}
}
