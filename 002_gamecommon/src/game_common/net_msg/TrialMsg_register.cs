/*
 * Registers seven trial message types with MsgFactory.RegCreator, one id per type; the ids for
 * MsgRequestTrialEnterWaitMap and MsgRequestTrialChooseHard equal the MsgId that their
 * constructors set.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;

namespace game_common.net_msg
{
	public class TrialMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestTrialEnterWaitMap>(647518728u);
			MsgFactory.RegCreator<MsgRequestTrialChooseHard>(669290494u);
			MsgFactory.RegCreator<MsgRequestTrialEnterFightMap>(2142486855u);
			MsgFactory.RegCreator<MsgRequestTrialRefresh>(3729031487u);
			MsgFactory.RegCreator<MsgRequestTrialOpenBox>(284909746u);
			MsgFactory.RegCreator<MsgResponseTrialRefresh>(791894372u);
			MsgFactory.RegCreator<MsgResponseTrialChooseHard>(3230524886u);
		}
	}
}
