/*
 * Registers the break-law request and response types with MsgFactory under the same IDs their
 * constructors assign to MsgId.
 */
using UnityEngine;
using ProtoBuf;

namespace game_common.net_msg
{
	public class BreakLawInform_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<game_common.net_msg.MsgBreakLawInformRequest>(1085213759u);
			MsgFactory.RegCreator<game_common.net_msg.MsgBreakLawInformResponse>(3906375824u);
		}
	}
}
