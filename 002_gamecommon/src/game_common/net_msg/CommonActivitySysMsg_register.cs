/*
 * Binds each activity message type to a numeric id through MsgFactory.RegCreator, so the factory
 * can map an id to its type. The id given here matches the MsgId that the type's constructor sets,
 * as MsgRequestActivityInfo and MsgResponseActivityInfo show. Changing one without the other
 * breaks that match.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
	public class CommonActivitySysMsg_register
	{
		public static void Register()
		{
			MsgFactory.RegCreator<MsgRequestActivityInfo>(2743354952u);
			MsgFactory.RegCreator<MsgResponseActivityInfo>(1391697427u);
			MsgFactory.RegCreator<MsgResponseUpdateActivityInfo>(2596142287u);
			MsgFactory.RegCreator<MsgRequestActivityReward>(1307242591u);
			MsgFactory.RegCreator<MsgRequestActivityLight>(3866778741u);
			MsgFactory.RegCreator<ActivityItemInfo>(2033998063u);
			MsgFactory.RegCreator<ActivityItemList>(4135424416u);
			MsgFactory.RegCreator<MsgResponseAcvitityLight>(1822962326u);
			MsgFactory.RegCreator<MsgRequestRefleshCharater>(1830859963u);
			MsgFactory.RegCreator<MsgRequestActivityLimitShopInfo>(1289225902u);
			MsgFactory.RegCreator<ActivityLimitShopData>(3388815825u);
			MsgFactory.RegCreator<MsgResponseActivityLimitShopInfo>(2653327541u);
			MsgFactory.RegCreator<MsgRequestBuyActivityLimitShopItem>(408087389u);
			MsgFactory.RegCreator<MsgResponseBuyActivityLimitShopItem>(1967084953u);
			MsgFactory.RegCreator<MsgRequestActivityGashaponDraw>(184892615u);
			MsgFactory.RegCreator<MsgResponseActivityGashaponDraw>(4162247393u);
		}
	}
}
