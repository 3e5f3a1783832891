/*
 * Transfers result between two MsgResponseBuyTreasureMapTask objects: unconditionally in Copy, and
 * in Merge only for a non-zero source value.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseBuyTreasureMapTaskHelper
    {
        public static void Copy(MsgResponseBuyTreasureMapTask dest, MsgResponseBuyTreasureMapTask src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuyTreasureMapTask dest, MsgResponseBuyTreasureMapTask src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
