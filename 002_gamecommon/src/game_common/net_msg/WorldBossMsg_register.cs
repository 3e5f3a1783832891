/*
 * Registers the world-boss message types with MsgFactory, each under a numeric id. For the six
 * classes from MsgReqWorldBossInfo through MsgHomeWorldBossPlayerDead, the id equals the MsgId
 * that the class's constructor sets, so the two numbers have to be changed together to stay in
 * step.
 */
using ProtoBuf;
using UnityEngine;
namespace game_common.net_msg
{
	public class WorldBossMsg_register
	{
		/// <summary>
		/// MsgWorldBossInfo is registered here, while RpcWorldBossBaseInfo, WorldBossTotalInfo and
		/// TreasureCountDropInfo are registered by WorldBoss_register.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<MsgReqWorldBossInfo>(1450538866u);
			MsgFactory.RegCreator<MsgWorldBossInfo>(978059423u);
			MsgFactory.RegCreator<MsgReqWorldBossBuy>(3786541298u);
			MsgFactory.RegCreator<MsgWorldBossBuy>(3729787046u);
			MsgFactory.RegCreator<MsgWorldBossPlayerDead>(3912414463u);
			MsgFactory.RegCreator<MsgHomeWorldBossPlayerDead>(3497725761u);
			MsgFactory.RegCreator<MsgRequestJoinNpcDungeon>(3266920256u);
			MsgFactory.RegCreator<MsgWorldBossLeaveTick>(4191537430u);
			MsgFactory.RegCreator<MsgWorldBossRollStart>(2434568517u);
			MsgFactory.RegCreator<MsgWorldBossRollOp>(2842564933u);
			MsgFactory.RegCreator<WorldBossRollItem>(2105396427u);
			MsgFactory.RegCreator<WorldBossRoll>(2271065353u);
			MsgFactory.RegCreator<MsgResponseRemoveNpc>(311748757u);
			MsgFactory.RegCreator<MsgWorldBossBackTeam>(358513316u);
			MsgFactory.RegCreator<MsgWorldBossDropPlayerListRequest>(1444352u);
			MsgFactory.RegCreator<WorldBossDropAwardObj>(622751764u);
			MsgFactory.RegCreator<MsgWorldBossDropPlayerListResponse>(1592788139u);
			MsgFactory.RegCreator<MsgWorldBossChange>(313152153u);
			MsgFactory.RegCreator<MsgReqEnterWorldBoss>(3379216583u);
			MsgFactory.RegCreator<MsgReqWorldBossKillInfo>(1254789532u);
			MsgFactory.RegCreator<MsgWorldBossKillInfo>(1977734757u);
			MsgFactory.RegCreator<MsgReqWorldBossDropInfo>(3585557289u);
			MsgFactory.RegCreator<MsgWorldBossDropInfo>(3936093392u);
		}
	}
}
