/*
 * Copy and Merge for MsgResponseGameActivityCross behave identically: each clears dest.activitys
 * and refills it with new GameActivityCross objects filled by GameActivityCrossHelper.Copy, so
 * Merge replaces the list rather than combining it.
 */
using ProtoBuf;

namespace game_common.net_msg {
public class MsgResponseGameActivityCrossHelper {
    public static void Copy(MsgResponseGameActivityCross dest, MsgResponseGameActivityCross src) {
        dest.activitys.Clear();
        foreach (var i in src.activitys) {
            var newinfo = new GameActivityCross();
	    GameActivityCrossHelper.Copy(newinfo, i);
            dest.activitys.Add(newinfo);
        }

    }
    public static void Merge(MsgResponseGameActivityCross dest, MsgResponseGameActivityCross src) {
        dest.activitys.Clear();
        foreach (var i in src.activitys) {
            var newinfo = new GameActivityCross();
	    GameActivityCrossHelper.Copy(newinfo, i);
            dest.activitys.Add(newinfo);
        }

    }
}
}
