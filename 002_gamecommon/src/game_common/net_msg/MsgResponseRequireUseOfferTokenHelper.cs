/*
 * Transfers result and require_player_id between MsgResponseRequireUseOfferToken objects. Copy
 * assigns both fields; Merge assigns each only when it is non-zero, so a zero in src never
 * overwrites the matching value in dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseRequireUseOfferTokenHelper
    {
        public static void Copy(MsgResponseRequireUseOfferToken dest, MsgResponseRequireUseOfferToken src)
        { 
            dest.result = src.result;
            dest.require_player_id = src.require_player_id;
        }

        public static void Merge(MsgResponseRequireUseOfferToken dest, MsgResponseRequireUseOfferToken src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            if(src.require_player_id != default(int))
            {
                dest.require_player_id = src.require_player_id;
            }
        }
    }
}
