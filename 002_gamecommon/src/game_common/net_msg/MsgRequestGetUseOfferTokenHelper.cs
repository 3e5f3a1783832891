/*
 * Copy and Merge for MsgRequestGetUseOfferToken contain no statements; calling either leaves dest
 * exactly as it was.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestGetUseOfferTokenHelper
    {
        public static void Copy(MsgRequestGetUseOfferToken dest, MsgRequestGetUseOfferToken src)
        { 
        }

        public static void Merge(MsgRequestGetUseOfferToken dest, MsgRequestGetUseOfferToken src)
        { 
        }
    }
}
