/*
 * Registers five message types with MsgFactory, each under its own numeric id, when Register is
 * called.
 */
namespace game_common.net_msg{
		/* 注册 */
		public class InvitationCodeDb_register{
			public static void Register(){
					MsgFactory.RegCreator<GiftCardInfo >(500085188);
					MsgFactory.RegCreator<GiftCodeInfo >(2770207407);
					MsgFactory.RegCreator<CardConfigInfo >(3651288176);
					MsgFactory.RegCreator<UseCodeInfo >(1377257008);
					MsgFactory.RegCreator<OldPlayersReturnInfo >(381276857);
			}
		}

	
}
