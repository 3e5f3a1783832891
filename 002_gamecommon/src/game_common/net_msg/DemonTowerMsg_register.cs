/*
 * Registers the seven demon tower message types with MsgFactory: five requests and two responses.
 * Each numeric id repeats the MsgId set in that type's constructor, so any change to one must be
 * mirrored in the other.
 */
namespace game_common.net_msg
{
    public class DemonTowerMsg_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgEnterDemonTowerWaitRequest>(1280826307u);
            MsgFactory.RegCreator<MsgFightDemonTowerRequest>(3376141173u);
            MsgFactory.RegCreator<MsgGetDemonTowerAwardRequest>(2802622456u);
            MsgFactory.RegCreator<MsgGetDemonTowerInfoRequest>(3495979406u);
            MsgFactory.RegCreator<MsgSkipDemonTowerInfoRequest>(2922141835u);
            MsgFactory.RegCreator<MsgDemonTowerInfoResponse>(3859790758u);
            MsgFactory.RegCreator<MsgDemonTowerSkipFloorResponse>(4024571986u);
        }
    }
}
