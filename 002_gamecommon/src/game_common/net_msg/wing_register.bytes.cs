/*
 * Registers the six wing request message types with MsgFactory, each under the same id its
 * constructor assigns to MsgId, so every type can be created from its id.
 */
namespace game_common.net_msg
{
    public class WingMsg_register
    {
        public static void Register()
        {
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestAddWingToPlayer>(215202032u);
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestStrengthWing>(4264213714u);
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestWingUnlock>(1490597305u);
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestStrengthAttr>(1112971906u);
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestUsingWing>(3502889261u);
			MsgFactory.RegCreator<global::game_common.net_msg.MsgRequestChangeWingShowState>(2565635187u);
		}
    }
}
