/*
 * Copies or merges a MsgMarriageSeekingInfoListResponse: the begin_index and end_index bounds plus
 * a deep copy of the info list of MarriageSeekingBasicInfo entries.
 */
using ProtoBuf;
using XLua;

namespace game_common.net_msg
{
    public partial class MsgMarriageSeekingInfoListResponseHelper
    {
        public static void Copy(MsgMarriageSeekingInfoListResponse dest, MsgMarriageSeekingInfoListResponse src)
        {
            dest.begin_index = src.begin_index;
            dest.end_index = src.end_index;
            dest.info.Clear();
            foreach (var v in src.info)
            {
                var vDest = new MarriageSeekingBasicInfo();
                MarriageSeekingBasicInfoHelper.Copy(vDest, v);
                dest.info.Add(vDest);
            }
        }

        public static void Merge(MsgMarriageSeekingInfoListResponse dest, MsgMarriageSeekingInfoListResponse src)
        {
            if (src.begin_index != default(uint))
            {
                dest.begin_index = src.begin_index;
            }
            if (src.end_index != default(uint))
            {
                dest.end_index = src.end_index;
            }
            // Merge does not combine lists. dest.info is cleared and refilled with copies of
            // src.info, so an empty src list leaves dest with no entries, even though zero bounds
            // in src are ignored.
            dest.info.Clear();
            foreach (var v in src.info)
            {
                var vDest = new MarriageSeekingBasicInfo();
                MarriageSeekingBasicInfoHelper.Copy(vDest, v);
                dest.info.Add(vDest);
            }
        }
    }
}
