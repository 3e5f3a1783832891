/*
 * Copy and Merge for MsgReqAllActivityBackReward's two fields. Copy always overwrites both, and
 * Merge skips any src field equal to zero.
 */
namespace game_common.net_msg
{
    public class MsgReqAllActivityBackRewardHelper
    {
        public static void Copy(MsgReqAllActivityBackReward dest, MsgReqAllActivityBackReward src)
        {
            dest.backtype = src.backtype;
            dest.isincludeviptime = src.isincludeviptime;
        }

        public static void Merge(MsgReqAllActivityBackReward dest, MsgReqAllActivityBackReward src)
        {
            if (src.backtype != 0)
            {
                dest.backtype = src.backtype;
            }

            // Once dest holds a non-zero isincludeviptime, Merge cannot set it back to zero; only
            // Copy can.
            if (src.isincludeviptime != 0)
            {
                dest.isincludeviptime = src.isincludeviptime;
            }

        }
    }
}
