/*
 * Copies total_num between two MsgMarriageSeekingInfoTotalNumResponse objects. Merge copies it
 * only when it is nonzero, so a src count of 0 keeps dest's count; for example, 12 stays 12.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingInfoTotalNumResponseHelper
    {
        public static void Copy(MsgMarriageSeekingInfoTotalNumResponse dest, MsgMarriageSeekingInfoTotalNumResponse src)
        {
            dest.total_num = src.total_num;
        }

        public static void Merge(MsgMarriageSeekingInfoTotalNumResponse dest, MsgMarriageSeekingInfoTotalNumResponse src)
        {
            if (src.total_num != default(uint))
            {
                dest.total_num = src.total_num;
            }
        }
    }
}
