
/*
 * Copies or merges the player_id of one player-view request into another. Merge skips a zero id,
 * so it can never clear dest's id.
 */
namespace game_common.net_msg
{
    public class MsgPlayerViewRequestHelper
    {
        public static void Copy(MsgPlayerViewRequest dest, MsgPlayerViewRequest src)
        {
            dest.player_id = src.player_id;
        }

        public static void Merge(MsgPlayerViewRequest dest, MsgPlayerViewRequest src)
        {
            if (src.player_id != 0)
            {
                dest.player_id = src.player_id;
            }
        }
    }
}
