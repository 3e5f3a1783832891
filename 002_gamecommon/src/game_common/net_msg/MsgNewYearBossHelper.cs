/*
 * Copy and Merge helpers for the new-year boss messages: entering the dungeon, showing the rank
 * status and taking an award. Each Copy assigns all its listed fields, and each Merge skips fields
 * whose src value is zero. The enter-dungeon request has empty helpers that leave dest unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgEnterNewYearBossDungeonRequestHelper {
    public static void Copy(MsgEnterNewYearBossDungeonRequest dest, MsgEnterNewYearBossDungeonRequest src) {

    }
    public static void Merge(MsgEnterNewYearBossDungeonRequest dest, MsgEnterNewYearBossDungeonRequest src) {

    }
}
public class MsgShowNewYearBossRankResponseHelper {
    public static void Copy(MsgShowNewYearBossRankResponse dest, MsgShowNewYearBossRankResponse src) {
        dest.status = src.status;

    }
    public static void Merge(MsgShowNewYearBossRankResponse dest, MsgShowNewYearBossRankResponse src) {
        if (src.status != default(int))         {
            dest.status = src.status;
        }

    }
}
public class MsgEnterNewYearBossDungeonResponseHelper {
    public static void Copy(MsgEnterNewYearBossDungeonResponse dest, MsgEnterNewYearBossDungeonResponse src) {
        dest.result = src.result;

    }
    public static void Merge(MsgEnterNewYearBossDungeonResponse dest, MsgEnterNewYearBossDungeonResponse src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }

    }
}
public class MsgTakeNewYearBossAwardRequestHelper {
    public static void Copy(MsgTakeNewYearBossAwardRequest dest, MsgTakeNewYearBossAwardRequest src) {
        dest.iteruid = src.iteruid;
        dest.inter_id = src.inter_id;

    }
    /// <summary>
    /// The two fields are checked independently: src iteruid 7 with inter_id 0 changes only
    /// dest.iteruid, to 7, and keeps dest.inter_id.
    /// </summary>
    public static void Merge(MsgTakeNewYearBossAwardRequest dest, MsgTakeNewYearBossAwardRequest src) {
        if (src.iteruid != default(uint))         {
            dest.iteruid = src.iteruid;
        }
        if (src.inter_id != default(int))         {
            dest.inter_id = src.inter_id;
        }

    }
}
public class MsgTakeNewYearBossAwardResponseHelper {
    public static void Copy(MsgTakeNewYearBossAwardResponse dest, MsgTakeNewYearBossAwardResponse src) {
        dest.result = src.result;
        dest.iteruid = src.iteruid;
        dest.inter_id = src.inter_id;

    }
    /// <summary>
    /// result is merged like any other field, so a src result of 0 keeps dest's earlier result
    /// instead of overwriting it.
    /// </summary>
    public static void Merge(MsgTakeNewYearBossAwardResponse dest, MsgTakeNewYearBossAwardResponse src) {
        if (src.result != default(int))         {
            dest.result = src.result;
        }
        if (src.iteruid != default(uint))         {
            dest.iteruid = src.iteruid;
        }
        if (src.inter_id != default(int))         {
            dest.inter_id = src.inter_id;
        }

    }
}
}
