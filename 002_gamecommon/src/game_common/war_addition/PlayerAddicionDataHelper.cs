/*
 * Copy and Merge helpers for PlayerAddicionData. Scalars follow the usual rule, Copy always and
 * Merge only when non-zero or not the empty string, but in both methods online_player_list is
 * cleared and refilled with new entries built by PlayerAdditionLineDataHelper.Copy.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class PlayerAddicionDataHelper {
    public static void Copy(PlayerAddicionData dest, PlayerAddicionData src) {
        dest.user_name = src.user_name;
        dest.sum_online_time = src.sum_online_time;
        dest.online_player_list.Clear();
        foreach (var i in src.online_player_list) {
            var newinfo = new PlayerAdditionLineData();
	    PlayerAdditionLineDataHelper.Copy(newinfo, i);
            dest.online_player_list.Add(newinfo);
        }
        dest.id_card = src.id_card;
        dest.verify_state = src.verify_state;
        dest.last_online_time = src.last_online_time;

    }
    public static void Merge(PlayerAddicionData dest, PlayerAddicionData src) {
        if (src.user_name != "")         {
            dest.user_name = src.user_name;
        }
        if (src.sum_online_time != default(int))         {
            dest.sum_online_time = src.sum_online_time;
        }
        // Merge therefore replaces the list: dest with 4 entries merged with a src holding none
        // ends with an empty list, even though zero-valued scalars were left alone.
        dest.online_player_list.Clear();
        foreach (var i in src.online_player_list) {
            var newinfo = new PlayerAdditionLineData();
	    PlayerAdditionLineDataHelper.Copy(newinfo, i);
            dest.online_player_list.Add(newinfo);
        }
        if (src.id_card != "")         {
            dest.id_card = src.id_card;
        }
        if (src.verify_state != default(int))         {
            dest.verify_state = src.verify_state;
        }
        if (src.last_online_time != default(uint))         {
            dest.last_online_time = src.last_online_time;
        }

    }
}
}
