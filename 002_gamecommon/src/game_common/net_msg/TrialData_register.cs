/*
 * Registers TrialData and SyncTrialData with MsgFactory under the ids that their constructors
 * assign as MsgId.
 */
using global::System;
using global::System.Collections.Generic;
using global::ProtoBuf;
using global::XLua;

namespace game_common.net_msg
{
	public class TrialData_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<TrialData>(3878811596u);
			MsgFactory.RegCreator<SyncTrialData>(383934201u);
		}
	}
}
