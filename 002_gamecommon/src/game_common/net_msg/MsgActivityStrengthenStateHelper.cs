/*
 * Static Copy and Merge helpers for several activity request and response messages, each pair
 * working on two instances of the same type. Copy overwrites every listed field of dest with the
 * src value, zeros and empty strings included. Merge writes a field only when src holds a
 * non-default value, so a zero or empty string in src never clears what dest already holds.
 * Neither method allocates anything or returns a value.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgResponseActivitySpecialEffectHelper {
    public static void Copy(MsgResponseActivitySpecialEffect dest, MsgResponseActivitySpecialEffect src) {
        dest.type = src.type;
        dest.remain_time = src.remain_time;

    }
    /// <summary>
    /// Example: dest.type 3 and dest.remain_time 10, src.type 0 and src.remain_time 60; Merge
    /// leaves dest.type at 3 and sets dest.remain_time to 60, while Copy would set type to 0 as
    /// well.
    /// </summary>
    public static void Merge(MsgResponseActivitySpecialEffect dest, MsgResponseActivitySpecialEffect src) {
        if (src.type != default(int))         {
            dest.type = src.type;
        }
        if (src.remain_time != default(uint))         {
            dest.remain_time = src.remain_time;
        }

    }
}
public class MsgRequestRecieveActivityTaskHelper {
    /// <summary>
    /// Both methods are empty, so calling them leaves dest unchanged.
    /// </summary>
    public static void Copy(MsgRequestRecieveActivityTask dest, MsgRequestRecieveActivityTask src) {

    }
    public static void Merge(MsgRequestRecieveActivityTask dest, MsgRequestRecieveActivityTask src) {

    }
}
public class MsgResponseRecieveActivityTaskHelper {
    public static void Copy(MsgResponseRecieveActivityTask dest, MsgResponseRecieveActivityTask src) {
        dest.result = src.result;
        dest.player_id = src.player_id;
        dest.player_name = src.player_name;
        dest.task_id = src.task_id;

    }
    public static void Merge(MsgResponseRecieveActivityTask dest, MsgResponseRecieveActivityTask src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        if (src.player_id != default(int))         {
            dest.player_id = src.player_id;
        }
        // Only the exact empty string is skipped; a null src.player_name differs from it and is
        // copied into dest.
        if (src.player_name != "")         {
            dest.player_name = src.player_name;
        }
        if (src.task_id != default(int))         {
            dest.task_id = src.task_id;
        }

    }
}
public class MsgRequestCommitActivityTaskHelper {
    public static void Copy(MsgRequestCommitActivityTask dest, MsgRequestCommitActivityTask src) {
        dest.task_id = src.task_id;

    }
    public static void Merge(MsgRequestCommitActivityTask dest, MsgRequestCommitActivityTask src) {
        if (src.task_id != default(int))         {
            dest.task_id = src.task_id;
        }

    }
}
public class MsgResponseCommitActivityTaskHelper {
    public static void Copy(MsgResponseCommitActivityTask dest, MsgResponseCommitActivityTask src) {
        dest.result = src.result;
        dest.task_id = src.task_id;

    }
    public static void Merge(MsgResponseCommitActivityTask dest, MsgResponseCommitActivityTask src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        if (src.task_id != default(int))         {
            dest.task_id = src.task_id;
        }

    }
}
}
