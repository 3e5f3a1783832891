/*
 * Copy assigns player_id and fore_id from src; Merge assigns each only when src's value is
 * non-zero, otherwise leaving dest's value in place.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class PlayerAdditionLineDataHelper {
    public static void Copy(PlayerAdditionLineData dest, PlayerAdditionLineData src) {
        dest.player_id = src.player_id;
        dest.fore_id = src.fore_id;

    }
    public static void Merge(PlayerAdditionLineData dest, PlayerAdditionLineData src) {
        if (src.player_id != default(uint))         {
            dest.player_id = src.player_id;
        }
        if (src.fore_id != default(int))         {
            dest.fore_id = src.fore_id;
        }

    }
}
}
