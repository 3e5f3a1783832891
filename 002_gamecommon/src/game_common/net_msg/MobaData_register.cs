/*
 * Registers each of the four MobaData message types with MsgFactory under the same ID its
 * constructor assigns to MsgId.
 */
using ProtoBuf.Net;
using game_common.net_msg;

namespace game_common.net_msg 
{
public class MobaData_register
{
	public static void Register()
	{
		MsgFactory.RegCreator<PlayerMobaData>(3840525049u);
		MsgFactory.RegCreator<MobaScoreInfo>(3963701059u);
		MsgFactory.RegCreator<MobaScoreTopList>(3077595461u);
		MsgFactory.RegCreator<MobaScoreTopListTotalIndex>(1473974670u);
	}
}
}
