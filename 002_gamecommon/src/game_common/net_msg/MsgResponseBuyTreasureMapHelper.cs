/*
 * Copy sets dest.result from src for MsgResponseBuyTreasureMap; Merge does the same, but only when
 * the source result is non-zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseBuyTreasureMapHelper
    {
        public static void Copy(MsgResponseBuyTreasureMap dest, MsgResponseBuyTreasureMap src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuyTreasureMap dest, MsgResponseBuyTreasureMap src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
