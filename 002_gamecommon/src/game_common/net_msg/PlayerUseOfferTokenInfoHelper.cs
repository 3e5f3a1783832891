/*
 * Transfers player_id, player_name and use_cnt between PlayerUseOfferTokenInfo records;
 * MsgResponseGetUseOfferTokenHelper uses this Copy to clone each list entry. Merge assigns a field
 * only when it is set: numbers when non-zero, the name when not empty.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class PlayerUseOfferTokenInfoHelper
    {
        public static void Copy(PlayerUseOfferTokenInfo dest, PlayerUseOfferTokenInfo src)
        { 
            dest.player_id = src.player_id;
            dest.player_name = src.player_name;
            dest.use_cnt = src.use_cnt;
        }

        public static void Merge(PlayerUseOfferTokenInfo dest, PlayerUseOfferTokenInfo src)
        { 
            if(src.player_id != default(ulong))
            {
                dest.player_id = src.player_id;
            }
            if(src.player_name != "")
            {
                dest.player_name = src.player_name;
            }
            if(src.use_cnt != default(int))
            {
                dest.use_cnt = src.use_cnt;
            }
        }
    }
}
