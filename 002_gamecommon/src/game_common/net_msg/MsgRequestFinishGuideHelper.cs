/*
 * Transfers guide_id from one MsgRequestFinishGuide to another: Copy always overwrites it, and
 * Merge overwrites it only with a non-zero value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestFinishGuideHelper
    {
        public static void Copy(MsgRequestFinishGuide dest, MsgRequestFinishGuide src)
        { 
            dest.guide_id = src.guide_id;
        }

        public static void Merge(MsgRequestFinishGuide dest, MsgRequestFinishGuide src)
        { 
            if(src.guide_id != default(int))
            {
                dest.guide_id = src.guide_id;
            }
        }
    }
}
