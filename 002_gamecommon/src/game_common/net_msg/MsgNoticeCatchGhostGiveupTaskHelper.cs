/*
 * Transfers taskid between two MsgNoticeCatchGhostGiveupTask instances. Copy assigns it
 * unconditionally; Merge assigns it only when the source taskid is non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgNoticeCatchGhostGiveupTaskHelper
    {
        public static void Copy(MsgNoticeCatchGhostGiveupTask dest, MsgNoticeCatchGhostGiveupTask src)
        {
			dest.taskid = src.taskid;
        }

        public static void Merge(MsgNoticeCatchGhostGiveupTask dest, MsgNoticeCatchGhostGiveupTask src)
        {
            if (src.taskid != default(int))
                dest.taskid = src.taskid;
        }
    }
}
