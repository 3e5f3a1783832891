/*
 * Copy and Merge for MsgRespAllActivityBackReward's backtype and result. Merge leaves a dest field
 * alone when src holds zero, so a zero result in src never overwrites a non-zero result already in
 * dest.
 */
namespace game_common.net_msg
{
    public class MsgRespAllActivityBackRewardHelper
    {
        public static void Copy(MsgRespAllActivityBackReward dest, MsgRespAllActivityBackReward src)
        {
            dest.backtype = src.backtype;
            dest.result = src.result;
        }

        public static void Merge(MsgRespAllActivityBackReward dest, MsgRespAllActivityBackReward src)
        {
            if (src.backtype != 0)
            {
                dest.backtype = src.backtype;
            }

            if (src.result != 0)
            {
                dest.result = src.result;
            }

        }
    }
}
