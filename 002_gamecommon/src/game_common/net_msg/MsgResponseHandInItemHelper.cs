/*
 * Transfers result between MsgResponseHandInItem objects: Copy assigns it in every case, and Merge
 * only when the source value is non-zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseHandInItemHelper
    {
        public static void Copy(MsgResponseHandInItem dest, MsgResponseHandInItem src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseHandInItem dest, MsgResponseHandInItem src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
