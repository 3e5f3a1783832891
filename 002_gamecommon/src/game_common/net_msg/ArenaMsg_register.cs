/*
 * Registers the arena message types with MsgFactory, pairing each type with a numeric id. For
 * example, ArenaFightRecord's 2990481023 is the same id its constructor writes into MsgId.
 */
namespace game_common.net_msg
{
	using ProtoBuf;
	using XLua;
	public class ArenaMsg_register
	{
		/// <summary>
		/// Makes 19 RegCreator calls, one per type, and keeps no state of its own beyond what
		/// MsgFactory holds.
		/// </summary>
		public static void Register()
		{
			MsgFactory.RegCreator<ArenaFightRecord>(2990481023);
			MsgFactory.RegCreator<ArenaAward>(277245518);
			MsgFactory.RegCreator<ArenaBaseInfo>(2449768128);
			MsgFactory.RegCreator<MsgReqArenaInfo>(1721598654);
			MsgFactory.RegCreator<MsgArenaInfoResponse>(2472121962);
			MsgFactory.RegCreator<MsgArenaRefreshEnemy>(1862410448);
			MsgFactory.RegCreator<MsgArenaEnemy>(1289263026);
			MsgFactory.RegCreator<MsgReqChallengeArenaEnemy>(1780576759);
			MsgFactory.RegCreator<MsgRespChallengeArenaEnemy>(1451747264);
			MsgFactory.RegCreator<MsgReqArenaGetAward>(2435836507);
			MsgFactory.RegCreator<MsgRespArenaGetAward>(1828639407);
			MsgFactory.RegCreator<MsgArenaSkipBattle>(3955204860);
			MsgFactory.RegCreator<MsgReqArenaFightReport>(2407121122);
			MsgFactory.RegCreator<MsgRespArenaFightReport>(3690939818);
			MsgFactory.RegCreator<ArenaPetData>(15960095);
			MsgFactory.RegCreator<ArenaAttendantData>(3114250315);
			MsgFactory.RegCreator<MirrorArenaData>(216239051);
			MsgFactory.RegCreator<BaseArenaRank>(278938503);
			MsgFactory.RegCreator<ArenaFightInfoRecord>(1810413013);
		}
	}

}
