namespace game_common.net_msg
{
    public class MsgRespSingleActivityBackRewardHelper
    {
        /// <summary>
        /// Copy overwrites both fields, including zeros.
        /// </summary>
        public static void Copy(MsgRespSingleActivityBackReward dest, MsgRespSingleActivityBackReward src)
        {
            dest.activityid = src.activityid;
            dest.result = src.result;
        }

        /// <summary>
        /// Zero in src leaves dest unchanged, so a zero result cannot overwrite an earlier nonzero
        /// result.
        /// </summary>
        public static void Merge(MsgRespSingleActivityBackReward dest, MsgRespSingleActivityBackReward src)
        {
            if (src.activityid != 0)
            {
                dest.activityid = src.activityid;
            }

            if (src.result != 0)
            {
                dest.result = src.result;
            }

        }
    }
}
