/*
 * Registers the two FCode reward messages with MsgFactory, using the same ids their constructors
 * assign to MsgId.
 */
using ProtoBuf;
using ProtoBuf.Net;
using XLua;


namespace game_common.net_msg{
public class FCodeMsg_register
{
	public static void Register(){
		MsgFactory.RegCreator<MsgFCodeRewardGain>(1996645098);
		MsgFactory.RegCreator<MsgFCodeRewardGainResult>(3143397042);
	}
}
}
