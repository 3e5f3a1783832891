/*
 * Copies the begin_index and end_index range between two MsgMarriageSeekingInfoListRequest
 * objects. Merge takes each bound only when it is nonzero; for example, a src range of 0 to 20
 * merged into 10 to 30 yields 10 to 20.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingInfoListRequestHelper
    {
        public static void Copy(MsgMarriageSeekingInfoListRequest dest, MsgMarriageSeekingInfoListRequest src)
        {
            dest.begin_index = src.begin_index;
            dest.end_index = src.end_index;
        }

        public static void Merge(MsgMarriageSeekingInfoListRequest dest, MsgMarriageSeekingInfoListRequest src)
        {
            if (src.begin_index != default(uint))
            {
                dest.begin_index = src.begin_index;
            }
            if (src.end_index != default(uint))
            {
                dest.end_index = src.end_index;
            }
        }
    }
}
