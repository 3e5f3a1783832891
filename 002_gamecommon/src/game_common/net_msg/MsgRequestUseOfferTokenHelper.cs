/*
 * Transfers require_player_id and require_player_name between MsgRequestUseOfferToken objects;
 * Copy assigns both fields, and Merge assigns the id only when it is non-zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestUseOfferTokenHelper
    {
        public static void Copy(MsgRequestUseOfferToken dest, MsgRequestUseOfferToken src)
        { 
            dest.require_player_id = src.require_player_id;
            dest.require_player_name = src.require_player_name;
        }

        public static void Merge(MsgRequestUseOfferToken dest, MsgRequestUseOfferToken src)
        { 
            if(src.require_player_id != default(int))
            {
                dest.require_player_id = src.require_player_id;
            }
            // For the name, the skip marker is the empty string rather than a numeric zero.
            if(src.require_player_name != "")
            {
                dest.require_player_name = src.require_player_name;
            }
        }
    }
}
