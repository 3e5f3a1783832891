/*
 * Registers the six ActivityBack request and response message types with MsgFactory, each under
 * the same numeric id that its own constructor writes into MsgId, so each id stays paired with one
 * type.
 */
namespace game_common.net_msg{
    public class DailyActivityBack_register{
    	public static void Register()
        {
            MsgFactory.RegCreator<MsgReqDailyActivityBackList>(211210424U);
            MsgFactory.RegCreator<MsgRespDailyActivityBackList>(2247981659U);
            MsgFactory.RegCreator<MsgReqSingleActivityBackReward>(3308259271U);
            MsgFactory.RegCreator<MsgRespSingleActivityBackReward>(3759965444U);
            MsgFactory.RegCreator<MsgReqAllActivityBackReward>(1942609067U);
            MsgFactory.RegCreator<MsgRespAllActivityBackReward>(4204951112U);
        }
    }
}
