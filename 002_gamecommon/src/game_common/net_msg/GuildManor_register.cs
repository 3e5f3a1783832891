/*
 * Registers each of the four manor message types with MsgFactory under the same numeric id that
 * type's constructor assigns to MsgId.
 */
using UnityEngine;

using game_common.net_msg;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class GuildManor_register
	{
		public static void Register ()
		{
			MsgFactory.RegCreator<GuildManorCity> (3928411);
			MsgFactory.RegCreator<GuildManor> (1499634983);
			MsgFactory.RegCreator<ManorTemple> (1750374027);
			MsgFactory.RegCreator<MsgNoticeManorPrepare> (4190536374);
		}
	}
}
