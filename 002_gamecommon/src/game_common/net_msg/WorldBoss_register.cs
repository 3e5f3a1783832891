/*
 * Registers the three world-boss record types with MsgFactory, each under the MsgId that its
 * constructor sets.
 */
using ProtoBuf;
using UnityEngine;
namespace game_common.net_msg
{
	public class WorldBoss_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<RpcWorldBossBaseInfo>(2457263037u);
			MsgFactory.RegCreator<WorldBossTotalInfo>(2091973487u);
			MsgFactory.RegCreator<TreasureCountDropInfo>(1869752040u);
		}
	}
}
