/*
 * Copies or merges taskid and ring between two MsgNoiceCatchGhostAcceptTask instances. Copy always
 * assigns both, while Merge keeps the destination's value wherever the source field is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgNoiceCatchGhostAcceptTaskHelper
    {
        public static void Copy(MsgNoiceCatchGhostAcceptTask dest, MsgNoiceCatchGhostAcceptTask src)
        {
			dest.taskid = src.taskid;
			dest.ring = src.ring;
        }

        public static void Merge(MsgNoiceCatchGhostAcceptTask dest, MsgNoiceCatchGhostAcceptTask src)
        {
            if (src.taskid != default(int))
                dest.taskid = src.taskid;
            if (src.ring != default(int))
                dest.ring = src.ring;
        }
    }
}
