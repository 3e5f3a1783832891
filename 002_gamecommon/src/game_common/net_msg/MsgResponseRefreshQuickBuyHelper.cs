
/*
 * Copy always takes src's player_id. Merge takes it only when nonzero, so a zero id in src keeps
 * dest's current id.
 */
namespace game_common.net_msg
{
    public class MsgResponseRefreshQuickBuyHelper
    {
        public static void Copy(MsgResponseRefreshQuickBuy dest, MsgResponseRefreshQuickBuy src)
        {
            dest.player_id = src.player_id;
        }

        public static void Merge(MsgResponseRefreshQuickBuy dest, MsgResponseRefreshQuickBuy src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
        }
    }
}
