/*
 * Copy and Merge for MsgReqSingleActivityBackReward. Copy overwrites activityid, backtype and
 * buytime, while Merge takes each one only when src holds a non-zero value.
 */
namespace game_common.net_msg
{
    public class MsgReqSingleActivityBackRewardHelper
    {
        public static void Copy(MsgReqSingleActivityBackReward dest, MsgReqSingleActivityBackReward src)
        {
            dest.activityid = src.activityid;
            dest.backtype = src.backtype;
            dest.buytime = src.buytime;
        }

        /// <summary>
        /// Example: dest {activityid 10, backtype 1, buytime 0} merged with src {activityid 0,
        /// backtype 2, buytime 3} becomes {10, 2, 3}.
        /// </summary>
        public static void Merge(MsgReqSingleActivityBackReward dest, MsgReqSingleActivityBackReward src)
        {
            if (src.activityid != 0)
            {
                dest.activityid = src.activityid;
            }

            if (src.backtype != 0)
            {
                dest.backtype = src.backtype;
            }

            if (src.buytime != 0)
            {
                dest.buytime = src.buytime;
            }

        }
    }
}
