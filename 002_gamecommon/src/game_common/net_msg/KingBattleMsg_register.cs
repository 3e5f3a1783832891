/*
 * Pairs each King Battle message type with a numeric id by calling MsgFactory.RegCreator once per
 * type, 22 calls in all. For the three types declared in KingBattle.cs, the id passed here equals
 * the MsgId their constructors set.
 */
namespace game_common.net_msg {

public class KingBattleMsg_register {
  /// <summary>
  /// The instance constructor does nothing. All the work is in the static Register method.
  /// </summary>
  public KingBattleMsg_register() {
  }

    /// <summary>
    /// No instance is needed. Call it as KingBattleMsg_register.Register().
    /// </summary>
    public static void Register()
    {
    // Each id here must agree with the MsgId the type's own constructor assigns, as it does for
    // MsgKingBattleJoin, KingBattleBaseRank and MsgReqKingBattleRank.
    MsgFactory.RegCreator<MsgKingBattleJoin>(1127234699);
    MsgFactory.RegCreator<KingBattleBaseRank>(2701703344);
    MsgFactory.RegCreator<MsgReqKingBattleRank>(1040165643);
    MsgFactory.RegCreator<MsgKingBattleRank>(3811052729);
    MsgFactory.RegCreator<MsgReqKingBattleInfo>(2114941625);
    MsgFactory.RegCreator<MsgRespKingBattleInfo>(3290600836);
    MsgFactory.RegCreator<KingBox>(587681394);
    MsgFactory.RegCreator<MsgReqKingBattleBoxInfo>(2269713034);
    MsgFactory.RegCreator<MsgKingBattleBoxInfo>(3093452147);
    MsgFactory.RegCreator<MsgKingBattleGetBox>(1869666583);
    MsgFactory.RegCreator<MsgKingBattleRespBox>(3885166059);
    MsgFactory.RegCreator<KingBattleAward>(1299656839);
    MsgFactory.RegCreator<MsgKingBattleFightResult>(4174334174);
    MsgFactory.RegCreator<MsgReqKingBattleTime>(3658668971);
    MsgFactory.RegCreator<MsgRespKingBattleTime>(1614757014);
    MsgFactory.RegCreator<MsgLeaveKingBattle>(3700000393);
    MsgFactory.RegCreator<KingBattleRole>(2900319761);
    MsgFactory.RegCreator<KBTeamRoleData>(3156106440);
    MsgFactory.RegCreator<KingBattleTeam>(1062629988);
    MsgFactory.RegCreator<KingBattleFightInfo>(4217432818);
    MsgFactory.RegCreator<KingBattleRoom>(2301199840);
    MsgFactory.RegCreator<KingBattlePlayerFinghtInfo>(957476383);
    }
}

}
