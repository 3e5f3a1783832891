/*
 * Registers four desert message types with MsgFactory; each id matches the MsgId assigned in that
 * type's constructor.
 */
namespace game_common.net_msg
{
    public class Desert_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<MsgReqDesertInfo>(2334943635u);
            MsgFactory.RegCreator<MsgDesertInfo>(3843091175u);
            MsgFactory.RegCreator<MsgDesertMoveNext>(3124332583u);
            MsgFactory.RegCreator<MsgEnterDesert>(3120360648u);
        }
    }
}
