/*
 * Copies or merges result between MsgResponseBuySuperTreasureMap objects; because Merge skips
 * zero, merging a src whose result is 0 keeps the value dest already had.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseBuySuperTreasureMapHelper
    {
        public static void Copy(MsgResponseBuySuperTreasureMap dest, MsgResponseBuySuperTreasureMap src)
        { 
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBuySuperTreasureMap dest, MsgResponseBuySuperTreasureMap src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
}
