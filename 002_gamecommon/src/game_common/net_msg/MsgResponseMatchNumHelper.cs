/*
 * Copy always takes src.num; Merge takes it only when it is not UInt32.MinValue, so merging src
 * with num 0 leaves dest.num as it was.
 */
using System;

namespace game_common.net_msg
{
    public class MsgResponseMatchNumHelper
    {
        public static void Copy(MsgResponseMatchNum dest, MsgResponseMatchNum src)
        {
            dest.num = src.num;
        }

        public static void Merge(MsgResponseMatchNum dest, MsgResponseMatchNum src)
        {
            if (src.num != global::System.UInt32.MinValue)
            {
                dest.num = src.num;
            }
        }
    }
}
