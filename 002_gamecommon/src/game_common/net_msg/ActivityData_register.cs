/*
 * Registers the two ActivityData message types with MsgFactory under the same ids their
 * constructors assign to MsgId.
 */
namespace game_common.net_msg
{
    public class ActivityData_register
    {
        public static void Register()
        {
            MsgFactory.RegCreator<ActivityContentInfo>(3879027265u);
            MsgFactory.RegCreator<ActivityContentInfoList>(672367805u);
            return;
        }
    }
}
