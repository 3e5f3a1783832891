/*
 * Copy and Merge for MsgRequestEnterPVPWaitMap have empty bodies, so either call leaves dest as it
 * was.
 */
namespace game_common.net_msg
{
    public class MsgRequestEnterPVPWaitMapHelper
    {
        public static void Copy(MsgRequestEnterPVPWaitMap dest, MsgRequestEnterPVPWaitMap src)
        {
        }

        public static void Merge(MsgRequestEnterPVPWaitMap dest, MsgRequestEnterPVPWaitMap src)
        {
        }
    }
}
