/*
 * Transfers task_id between MsgRequestGiveUpTask objects; Copy assigns it unconditionally, and
 * Merge assigns it only when the source task_id is non-zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestGiveUpTaskHelper
    {
        public static void Copy(MsgRequestGiveUpTask dest, MsgRequestGiveUpTask src)
        { 
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgRequestGiveUpTask dest, MsgRequestGiveUpTask src)
        { 
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
        }
    }
}
