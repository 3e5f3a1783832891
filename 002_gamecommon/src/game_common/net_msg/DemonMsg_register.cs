/*
 * Registers four demon message types with MsgFactory. Each id equals the MsgId that type's
 * constructor sets, so the two must change together.
 */
namespace game_common.net_msg
{
    public class DemonMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgEnterDemonRequest>(1365178816u);
            MsgFactory.RegCreator<MsgRequestEnterKingDemon>(3187569344u);
            MsgFactory.RegCreator<MsgRequestUsePropEnterKingDemon>(3311093707u);
            MsgFactory.RegCreator<MsgEnterActivityDemonRequest>(148317368u);
        }
    }
}
