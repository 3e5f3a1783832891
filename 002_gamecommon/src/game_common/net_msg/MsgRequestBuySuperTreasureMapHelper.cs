/*
 * Copies or merges the uint num of a MsgRequestBuySuperTreasureMap; Merge copies num only when it
 * is non-zero, so merging a src with num 0 keeps dest's existing count.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestBuySuperTreasureMapHelper
    {
        public static void Copy(MsgRequestBuySuperTreasureMap dest, MsgRequestBuySuperTreasureMap src)
        { 
            dest.num = src.num;
        }

        public static void Merge(MsgRequestBuySuperTreasureMap dest, MsgRequestBuySuperTreasureMap src)
        { 
            if(src.num != default(uint))
            {
                dest.num = src.num;
            }
        }
    }
}
