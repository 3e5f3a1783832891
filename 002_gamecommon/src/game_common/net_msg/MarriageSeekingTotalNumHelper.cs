/*
 * Copies total_num between two MarriageSeekingTotalNum instances. Merge does so only when the
 * source value is nonzero, so a zero in src leaves dest's count as it was.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MarriageSeekingTotalNumHelper
    {
        public static void Copy(MarriageSeekingTotalNum dest, MarriageSeekingTotalNum src)
        {
            dest.total_num = src.total_num;
        }

        public static void Merge(MarriageSeekingTotalNum dest, MarriageSeekingTotalNum src)
        {
            if (src.total_num != default(uint))
            {
                dest.total_num = src.total_num;
            }
        }
    }
}
