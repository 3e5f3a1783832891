/*
 * Copy overwrites dest.head_id with src.head_id; Merge overwrites it only when src.head_id is
 * nonzero, so merging a zero keeps the old value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestChangeHeadIdHelper
    {
        public static void Copy(MsgRequestChangeHeadId dest, MsgRequestChangeHeadId src)
        {
            dest.head_id = src.head_id;
        }

        public static void Merge(MsgRequestChangeHeadId dest, MsgRequestChangeHeadId src)
        {
            if (src.head_id != 0)
                dest.head_id = src.head_id;
        }
    };
};
