/*
 * Registers the four buff message types with MsgFactory. The ID used for BuffSync equals the MsgId
 * its constructor assigns.
 */
using UnityEngine;
using ProtoBuf;

namespace game_common.net_msg
{
	public class Buff_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.BuffSync>(973460626u);
			MsgFactory.RegCreator<game_common.net_msg.BuffsSyncData>(3775361614u);
			MsgFactory.RegCreator<game_common.net_msg.Buff>(184512496u);
			MsgFactory.RegCreator<game_common.net_msg.SaveBuffData>(4022351938u);
		}
	}
}
