/*
 * Registers a creator with MsgFactory for each message type of this group, keyed by a MsgId. For
 * each type whose constructor is shown, the number here equals the MsgId that constructor sets, so
 * the two must be changed together.
 */
using XLua;
using ProtoBuf;
using ProtoBuf.Net;

namespace game_common.net_msg
{
	public class CommonActivityMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestCommonActivitys>((uint)877677066);
			MsgFactory.RegCreator<MsgReponseCommonActivitys>((uint)2331544915);
			MsgFactory.RegCreator<MsgRequestRewardRecords>((uint)3672753106);
			MsgFactory.RegCreator<MsgResponseRewardRecords>((uint)648100982);
			MsgFactory.RegCreator<MsgResponseGashaponRewardRecords>((uint)1176640659);
			MsgFactory.RegCreator<MsgRequestSFRewards>((uint)3954949196);
			MsgFactory.RegCreator<MsgResponseSFRewards>((uint)567020188);
	    	MsgFactory.RegCreator<MsgRequestRecallActivityBinderData>((uint)2034693691);
	    	MsgFactory.RegCreator<ActivityTaskData>((uint)2547063150);
	    	MsgFactory.RegCreator<MsgResponseRecallActivityBinderData>((uint)338381055);
	    	MsgFactory.RegCreator<MsgRequestRecallActivityBind>((uint)2811026679);
	    	MsgFactory.RegCreator<MsgRequestRecallActivityCancelBind>((uint)3692308544);
		}
	}
}
