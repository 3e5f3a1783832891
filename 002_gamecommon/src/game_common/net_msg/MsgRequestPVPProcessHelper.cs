/*
 * Copy takes src.process unconditionally; Merge takes it only when it is not UInt32.MinValue (0),
 * so merging src with process 0 keeps dest.process.
 */
using System;

namespace game_common.net_msg
{
    public class MsgRequestPVPProcessHelper
    {
        public static void Copy(MsgRequestPVPProcess dest, MsgRequestPVPProcess src)
        {
            dest.process = src.process;
        }

        public static void Merge(MsgRequestPVPProcess dest, MsgRequestPVPProcess src)
        {
            if (src.process != global::System.UInt32.MinValue)
            {
                dest.process = src.process;
            }
        }
    }
}
