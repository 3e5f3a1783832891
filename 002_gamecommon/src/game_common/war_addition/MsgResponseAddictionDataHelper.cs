/*
 * Copy and Merge helpers for the two addiction responses. Copy assigns every int field; Merge
 * assigns only non-zero src values, so dest.verify_state 1 merged with src.verify_state 0 stays 1,
 * while Copy would make it 0.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgResponseAddictionDataHelper {
    public static void Copy(MsgResponseAddictionData dest, MsgResponseAddictionData src) {
        dest.sum_online_time = src.sum_online_time;
        dest.verify_state = src.verify_state;
        dest.player_count = src.player_count;

    }
    public static void Merge(MsgResponseAddictionData dest, MsgResponseAddictionData src) {
        if (src.sum_online_time != default(int))         {
            dest.sum_online_time = src.sum_online_time;
        }
        if (src.verify_state != default(int))         {
            dest.verify_state = src.verify_state;
        }
        if (src.player_count != default(int))         {
            dest.player_count = src.player_count;
        }

    }
}
/// <summary>
/// The same rule applied to the single verify_state field.
/// </summary>
public class MsgResponseVerifyResultHelper {
    public static void Copy(MsgResponseVerifyResult dest, MsgResponseVerifyResult src) {
        dest.verify_state = src.verify_state;

    }
    public static void Merge(MsgResponseVerifyResult dest, MsgResponseVerifyResult src) {
        if (src.verify_state != default(int))         {
            dest.verify_state = src.verify_state;
        }

    }
}
}
