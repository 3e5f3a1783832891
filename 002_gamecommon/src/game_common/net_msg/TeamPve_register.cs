/*
 * Register hands MsgFactory.RegCreator one message type per call, each paired with a numeric id,
 * 13 in all.
 */
namespace game_common.net_msg
{
    public class TeamPve_register
    {
        public static void Register()
        {
            // The ids given here for LeaderEnterDungeonRequest, EnterDungeonRequest and
            // NoticePlayer are the same values their constructors assign to MsgId, so changing one
            // side alone breaks that match.
            MsgFactory.RegCreator<LeaderEnterDungeonRequest>(404431730u);
            MsgFactory.RegCreator<EnterDungeonRequest>(282908101u);
            MsgFactory.RegCreator<NoticePlayer>(1441730914u);
            MsgFactory.RegCreator<NoticeEnterResponse>(1011052858u);
            MsgFactory.RegCreator<TeamPvePlayerData>(2993458474u);
            MsgFactory.RegCreator<TeamPveResultResponse>(4262772631u);
            MsgFactory.RegCreator<PveAwardItemData>(1138436569u);
            MsgFactory.RegCreator<TeamPvePlayerAwardResponse>(1819203446u);
            MsgFactory.RegCreator<MoveToPos>(2477745952u);
            MsgFactory.RegCreator<MsgResponseExpPveDungeonInfo>(1349259882u);
            MsgFactory.RegCreator<MsgRequestAddExpPveDungeonInspire>(3839817619u);
            MsgFactory.RegCreator<MsgRequestAddExpPveDungeonInspireAuto>(1630170923u);
            MsgFactory.RegCreator<MsgRequestExpPveDungeonInfo>(2690044911u);
        }
    }
}
