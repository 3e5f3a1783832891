/*
 * Copies or merges the five int fields of one MsgCatchGhostChangeLine into another. Copy assigns
 * all five unconditionally. Merge assigns only the source fields that are non-zero, so merging a
 * source whose teamid is 0 leaves the destination's teamid as it was. Neither method touches MsgId
 * or extend.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgCatchGhostChangeLineHelper
    {
        public static void Copy(MsgCatchGhostChangeLine dest, MsgCatchGhostChangeLine src)
        {
			dest.taskid = src.taskid;
			dest.ring = src.ring;
			dest.newleader = src.newleader;
			dest.iscallhelp = src.iscallhelp;
			dest.teamid = src.teamid;
        }

        public static void Merge(MsgCatchGhostChangeLine dest, MsgCatchGhostChangeLine src)
        {
            if (src.taskid != default(int))
                dest.taskid = src.taskid;
            if (src.ring != default(int))
                dest.ring = src.ring;
            if (src.newleader != default(int))
                dest.newleader = src.newleader;
            if (src.iscallhelp != default(int))
                dest.iscallhelp = src.iscallhelp;
            if (src.teamid != default(int))
                dest.teamid = src.teamid;
        }
    }
}
