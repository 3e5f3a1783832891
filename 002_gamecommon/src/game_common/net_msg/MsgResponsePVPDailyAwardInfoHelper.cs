/*
 * Copy sets daily_count and get_award from src unconditionally. Merge checks each against 0
 * (UInt32.MinValue) separately, so src with daily_count 3 and get_award 0 updates only
 * dest.daily_count.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponsePVPDailyAwardInfoHelper
    {
        public static void Copy(MsgResponsePVPDailyAwardInfo dest, MsgResponsePVPDailyAwardInfo src)
        {
            dest.daily_count = src.daily_count;
            dest.get_award = src.get_award;
        }

        public static void Merge(MsgResponsePVPDailyAwardInfo dest, MsgResponsePVPDailyAwardInfo src)
        {
            if (src.daily_count != global::System.UInt32.MinValue)
            {
                dest.daily_count = src.daily_count;
            }
            if (src.get_award != global::System.UInt32.MinValue)
            {
                dest.get_award = src.get_award;
            }
        }
    }
}
