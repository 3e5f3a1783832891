/*
 * Registers the activity message types with MsgFactory, pairing each type with a numeric id
 * through RegCreator. For each type whose class appears here, the id equals the MsgId set in that
 * type's constructor. Examples are 1739832629u for SActivityDropItemInfo and 1377922936u for
 * GameActivityCross, so an id must be changed in both places together.
 */
namespace game_common.net_msg
{
    public class ActivityMsg_register
    {
        public static void Register()
        {
            // Data types such as SActivityDropItemInfo and GameActivityCross are registered the
            // same way as request and response types; RegCreator receives no distinction between
            // them.
            MsgFactory.RegCreator<SActivityDropItemInfo>(1739832629u);
            MsgFactory.RegCreator<GameActivityCross>(1377922936u);
            // Most entries below come in request/response pairs, request first. 2526938903u
            // matches the constructor of MsgRequestActivityGetWeeklyDoubleValue.
            MsgFactory.RegCreator<MsgRequestActivityGetWeeklyDoubleValue>(2526938903u);
            MsgFactory.RegCreator<MsgResponseActivityNoticeGetWeeklyDoubleValue>(2231808720u);
            MsgFactory.RegCreator<MsgRequestOnLineAwardInfo>(1859448555u);
            MsgFactory.RegCreator<MsgResponseOnLineAwardInfo>(2310898883u);
            MsgFactory.RegCreator<MsgRequestGetOnLineAward>(4009893691u);
            MsgFactory.RegCreator<MsgResponseGetOnLineAward>(1044721717u);
            MsgFactory.RegCreator<MsgRequestNewYearInfo>(1552141540u);
            MsgFactory.RegCreator<MsgResponseNewYearInfo>(4290368821u);
            MsgFactory.RegCreator<MsgRequestEnterSecretAreaPrepareScene>(3439011034u);
            MsgFactory.RegCreator<MsgResponseEnterSecretAreaPrepareScene>(320374008u);
            MsgFactory.RegCreator<MsgRequestEnterSecretAreaFightScene>(1498626925u);
            MsgFactory.RegCreator<MsgResponseEnterSecretAreaFightScene>(3308736634u);
            MsgFactory.RegCreator<MsgReqestFightSecretArenaEnemy>(2350953679u);
            MsgFactory.RegCreator<MsgResponseFightSecretArenaEnemy>(814625165u);
            MsgFactory.RegCreator<MsgRequestOpenSecretAreaBox>(2418035159u);
            MsgFactory.RegCreator<MsgResponseOpenSecretAreaBox>(1612351570u);
            MsgFactory.RegCreator<MsgRequestRollDice>(3613159068u);
            MsgFactory.RegCreator<MsgResponseRollDice>(438842477u);
            // MsgBroadcastRollDice follows the roll-dice request/response pair and is registered
            // under its own id.
            MsgFactory.RegCreator<MsgBroadcastRollDice>(2848284458u);
            MsgFactory.RegCreator<SecretAreaTeamInfo>(3289340532u);
            MsgFactory.RegCreator<MsgBroadcastSecretAreaTeamKey>(354121459u);
            // This response, MsgShowNewYearBossRankResponse and MsgResponseGameActivityCross have
            // no request type registered in this list.
            MsgFactory.RegCreator<MsgResponseActivitySpecialEffect>(363379164u);
            MsgFactory.RegCreator<MsgRequestRecieveActivityTask>(4273096522u);
            MsgFactory.RegCreator<MsgResponseRecieveActivityTask>(1411721560u);
            MsgFactory.RegCreator<MsgRequestCommitActivityTask>(1328776628u);
            MsgFactory.RegCreator<MsgResponseCommitActivityTask>(3524380890u);
            MsgFactory.RegCreator<MsgRequestSendActivityContent>(700289460u);
            MsgFactory.RegCreator<MsgResponseSendActivityContent>(2200633254u);
            MsgFactory.RegCreator<MsgRequestGetActivityContentList>(2988053796u);
            MsgFactory.RegCreator<MsgResponseGetActivityContentList>(950870622u);
            MsgFactory.RegCreator<MsgRequestPraise>(3208239148u);
            MsgFactory.RegCreator<MsgResponsePraise>(1599822158u);
            MsgFactory.RegCreator<MsgRequestGetActivityContent>(3234607364u);
            MsgFactory.RegCreator<MsgResponseGetActivityContent>(1575910506u);
            MsgFactory.RegCreator<MsgEnterNewYearBossDungeonRequest>(1125733531u);
            MsgFactory.RegCreator<MsgEnterNewYearBossDungeonResponse>(963526969u);
            MsgFactory.RegCreator<MsgTakeNewYearBossAwardRequest>(1381700932u);
            MsgFactory.RegCreator<MsgTakeNewYearBossAwardResponse>(789826621u);
            MsgFactory.RegCreator<MsgShowNewYearBossRankResponse>(1009962747u);
            MsgFactory.RegCreator<MsgRequestLanternInfo>(1330011204u);
            MsgFactory.RegCreator<MsgResponseLanternInfo>(3967567253u);
            MsgFactory.RegCreator<MsgRequestLanternAnswer>(2284950173u);
            MsgFactory.RegCreator<MsgResponseLanternAnswer>(1954114873u);
            // MsgResponseGameActivityCross and GameActivityCross are distinct types, each
            // registered here under its own id.
            MsgFactory.RegCreator<MsgResponseGameActivityCross>(2187579716u);
            return;
        }
    }
}
