/*
 * Maps each of seven auction message types to a fixed numeric id through MsgFactory.RegCreator, so
 * the factory can build the matching type when it meets that id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class AuctionData_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<AuctionItem>(392249969);
            MsgFactory.RegCreator<SystemAuctionData>(2275534719);
            MsgFactory.RegCreator<PlayerAuctionData>(1842836347);
            MsgFactory.RegCreator<GuildAuctionPlayerRank>(3286902644);
            MsgFactory.RegCreator<GuildAuctionMoney>(2111479942);
            MsgFactory.RegCreator<GuildAuctionData>(310516626);
            MsgFactory.RegCreator<SysAuctionGlobalData>(1774209409);    
        }
    }
}
