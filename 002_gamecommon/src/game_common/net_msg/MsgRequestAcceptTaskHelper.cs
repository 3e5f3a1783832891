/*
 * Transfers task_id and owner_id between two MsgRequestAcceptTask objects: Copy assigns both
 * fields as they are, while Merge assigns each field on its own and only when its source value is
 * non-zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestAcceptTaskHelper
    {
        public static void Copy(MsgRequestAcceptTask dest, MsgRequestAcceptTask src)
        { 
            dest.task_id = src.task_id;
            dest.owner_id = src.owner_id;
        }

        public static void Merge(MsgRequestAcceptTask dest, MsgRequestAcceptTask src)
        { 
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
            if(src.owner_id != default(int))
            {
                dest.owner_id = src.owner_id;
            }
        }
    }
}
