/*
 * Transfers task_id and finish_type between MsgRequestFinishTask objects. Copy assigns both; Merge
 * assigns each one independently when it is non-zero, so a src with only finish_type set keeps
 * dest's task_id.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestFinishTaskHelper
    {
        public static void Copy(MsgRequestFinishTask dest, MsgRequestFinishTask src)
        { 
            dest.task_id = src.task_id;
            dest.finish_type = src.finish_type;
        }

        public static void Merge(MsgRequestFinishTask dest, MsgRequestFinishTask src)
        { 
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
            if(src.finish_type != default(int))
            {
                dest.finish_type = src.finish_type;
            }
        }
    }
}
