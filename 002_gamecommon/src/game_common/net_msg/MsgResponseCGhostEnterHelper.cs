/*
 * Copies or merges result and reason between two MsgResponseCGhostEnter instances. Copy assigns
 * both; Merge keeps the destination value wherever the source field is 0.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgResponseCGhostEnterHelper
    {
        public static void Copy(MsgResponseCGhostEnter dest, MsgResponseCGhostEnter src)
        {
			dest.result = src.result;
			dest.reason = src.reason;
        }

        public static void Merge(MsgResponseCGhostEnter dest, MsgResponseCGhostEnter src)
        {
            if (src.result != default(int))
                dest.result = src.result;
            if (src.reason != default(int))
                dest.reason = src.reason;
        }
    }
}
