/*
 * Register passes each hunt war message type, with its numeric id, to MsgFactory.RegCreator, one
 * call per type and no other logic. For every type defined in HuntWarGameMsg.cs, the id given here
 * equals the MsgId its constructor sets. A changed id therefore has to be changed in both places.
 */
namespace game_common.net_msg
{
    public class HuntWarGameMsg_register
    {
        public static void Register()
        {
            // The u suffix makes each literal a uint. Ids such as 2717344393 are above
            // int.MaxValue (2147483647) and would not fit in a signed int.
            MsgFactory.RegCreator<MsgRequestAttackPatronSaint>(2717344393u);
            MsgFactory.RegCreator<MsgResponseAttackPatronSaint>(1372431116u);
            MsgFactory.RegCreator<MsgRequestProtectPatronSaint>(216413332u);
            MsgFactory.RegCreator<MsgResponseProtectPatronSaint>(2445572602u);
            MsgFactory.RegCreator<MsgRequestAttackHunter>(3999448978u);
            MsgFactory.RegCreator<MsgResponseAttackHunter>(521496521u);
            MsgFactory.RegCreator<MsgEnterHuntWarScene>(2037770838u);
            MsgFactory.RegCreator<MsgRequestGetJoinHuntWarCondi>(541565888u);
            // Registered like a top-level message, even though MsgResponseGetJoinHuntWarCondi and
            // MsgRequestBuyHuntWarJoinCondi also carry it as list elements.
            MsgFactory.RegCreator<SyncHuntWarCondiPlayerInfo>(4289831485u);
            MsgFactory.RegCreator<MsgResponseGetJoinHuntWarCondi>(2328939986u);
            MsgFactory.RegCreator<MsgRequestBuyHuntWarJoinCondi>(3348695003u);
            MsgFactory.RegCreator<MsgResponseBuyHuntWarJoinCondi>(1829661129u);
            MsgFactory.RegCreator<MsgRequestSelectHuntWarJob>(1327821366u);
            MsgFactory.RegCreator<MsgResponseSelectHuntWarJob>(2054566822u);
            MsgFactory.RegCreator<MsgRequestAttackHuntWarFieldMonster>(2743528940u);
            MsgFactory.RegCreator<MsgResponseAttackHuntWarFieldMonster>(1071810299u);
            MsgFactory.RegCreator<MsgSyncHuntWarSceneInfo>(1824232304u);
            MsgFactory.RegCreator<MsgRequestOpenHuntWarRewardBox>(1819918947u);
            MsgFactory.RegCreator<MsgResponseOpenHuntWarRewardBox>(2674533445u);
            MsgFactory.RegCreator<MsgRequestBuyHuntWarHp>(826406516u);
            MsgFactory.RegCreator<MsgResponseBuyHuntWarHp>(3224776239u);
            MsgFactory.RegCreator<PatronSaintDefenseTeamInfo>(1283486271u);
            MsgFactory.RegCreator<MsgRequestGetPatronSaintDefenseTeamList>(3767220800u);
            MsgFactory.RegCreator<MsgResponseGetPatronSaintDefenseTeamList>(2448359531u);
            MsgFactory.RegCreator<MsgRequestLeaveDefenseMatch>(3467309410u);
            MsgFactory.RegCreator<MsgResponseLeaveDefenseMatch>(1049637095u);
            MsgFactory.RegCreator<MsgRequestFreeBuyHuntWarHpTime>(110999737u);
            MsgFactory.RegCreator<MsgResponseBuyHuntWarHpTime>(391950396u);
            MsgFactory.RegCreator<MsgResponseDtsBuyHuntWarHp>(3296761943u);
            MsgFactory.RegCreator<MsgRequestBuyHuntWarToken>(3035423908u);
            MsgFactory.RegCreator<MsgResponseBuyHuntWarToken>(1401261708u);
            MsgFactory.RegCreator<MsgRequestOpenHuntWarServerRewardBox>(2058813517u);
            MsgFactory.RegCreator<MsgResponseOpenHuntWarServerRewardBox>(4193837537u);
            MsgFactory.RegCreator<MsgRequestRefreshServerHuntWarBox>(915053657u);
            MsgFactory.RegCreator<MsgResponseRefreshServerHuntWarBox>(2261824332u);
            MsgFactory.RegCreator<MsgRequesetLeaderOpenBuyHuntWarHp>(3734462276u);
            MsgFactory.RegCreator<MsgNoticeTeamerOpenBuyHuntWarHp>(1264464945u);
        }
    }
}
