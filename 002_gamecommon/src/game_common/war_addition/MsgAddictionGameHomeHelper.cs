/*
 * Copy and Merge helpers for the two addiction requests; the pair for the empty request does
 * nothing, and Merge writes id_card only when src's value is not the empty string.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgRequestAddictionDataHelper {
    public static void Copy(MsgRequestAddictionData dest, MsgRequestAddictionData src) {

    }
    public static void Merge(MsgRequestAddictionData dest, MsgRequestAddictionData src) {

    }
}
public class MsgRequestVerfiyAddictionHelper {
    public static void Copy(MsgRequestVerfiyAddiction dest, MsgRequestVerfiyAddiction src) {
        dest.id_card = src.id_card;

    }
    public static void Merge(MsgRequestVerfiyAddiction dest, MsgRequestVerfiyAddiction src) {
        if (src.id_card != "")         {
            dest.id_card = src.id_card;
        }

    }
}
}
