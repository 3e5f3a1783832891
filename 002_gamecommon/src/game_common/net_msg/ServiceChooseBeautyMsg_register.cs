/*
 * Register passes each message class with its ID to MsgFactory.RegCreator. Each number matches the
 * MsgId that the class sets in its constructor, so an ID changed in one place must be changed in
 * the other.
 */
namespace game_common.net_msg{
public class ServiceChooseBeautyMsg_register
{
	public static void Register()
	{
		MsgFactory.RegCreator<MsgBeautyShowCompetitorListTotalNumRequest>(1130280148);
		MsgFactory.RegCreator<MsgBeautyShowCompetitorListTotalNumResponse>(3742194392);
		MsgFactory.RegCreator<MsgBeautyShowCompetitorListRequest>(3364965754);
		MsgFactory.RegCreator<BeautyPicture>(4185489384);
		MsgFactory.RegCreator<BeautyCompetitorInfo>(2421580607);
		MsgFactory.RegCreator<MsgBeautyShowCompetitorListResponse>(4008188878);
		MsgFactory.RegCreator<MsgBeautyFindCompetitorRequest>(981082776);
		MsgFactory.RegCreator<MsgBeautyFindCompetitorResponse>(2686350325);
		MsgFactory.RegCreator<MsgBeautyShowCompetitorRequest>(2317192501);
		MsgFactory.RegCreator<MsgBeautyShowCompetitorResponse>(147442447);
		MsgFactory.RegCreator<MsgBeautyShowVoteRecordsRequest>(2860492248);
		MsgFactory.RegCreator<MsgBeautyShowVoteRecordsResponse>(3595712482);
	}
}
}
