/*
 * Copy assigns the num of one MsgRequestBuyTreasureMapTask to another outright; Merge does the
 * same unless the source num is zero, in which case dest is left as it was.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestBuyTreasureMapTaskHelper
    {
        public static void Copy(MsgRequestBuyTreasureMapTask dest, MsgRequestBuyTreasureMapTask src)
        { 
            dest.num = src.num;
        }

        public static void Merge(MsgRequestBuyTreasureMapTask dest, MsgRequestBuyTreasureMapTask src)
        { 
            if(src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
}
