/*
 * Copy writes src.targetuid into dest unconditionally; Merge writes it only when src.targetuid is
 * nonzero, so a zero target in src keeps the target dest already holds.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestSelectAttactTargetUidHelper
    {
        public static void Copy(MsgRequestSelectAttactTargetUid dest, MsgRequestSelectAttactTargetUid src)
        {
            dest.targetuid = src.targetuid;
        }

        public static void Merge(MsgRequestSelectAttactTargetUid dest, MsgRequestSelectAttactTargetUid src)
        {
            if (src.targetuid != 0)
                dest.targetuid = src.targetuid;
        }
    };
};
