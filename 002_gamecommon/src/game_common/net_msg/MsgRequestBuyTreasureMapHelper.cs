/*
 * Transfers num between two MsgRequestBuyTreasureMap objects; Copy always assigns it, and Merge
 * assigns it only when the source num is not zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestBuyTreasureMapHelper
    {
        public static void Copy(MsgRequestBuyTreasureMap dest, MsgRequestBuyTreasureMap src)
        { 
            dest.num = src.num;
        }

        public static void Merge(MsgRequestBuyTreasureMap dest, MsgRequestBuyTreasureMap src)
        { 
            if(src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
}
