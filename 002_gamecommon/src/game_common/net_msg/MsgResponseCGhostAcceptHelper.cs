/*
 * Copies or merges result and reason between two MsgResponseCGhostAccept instances. Copy assigns
 * both; Merge assigns each only when its source value is non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021

namespace game_common.net_msg
{
    public class MsgResponseCGhostAcceptHelper
    {
        public static void Copy(MsgResponseCGhostAccept dest, MsgResponseCGhostAccept src)
        {
			dest.result = src.result;
			dest.reason = src.reason;
        }

        public static void Merge(MsgResponseCGhostAccept dest, MsgResponseCGhostAccept src)
        {
            if (src.result != default(int))
                dest.result = src.result;
            if (src.reason != default(int))
                dest.reason = src.reason;
        }
    }
}
