/*
 * Transfers result and task_id between MsgResponseFinishTask objects. Copy assigns both; Merge
 * assigns each separately when it is non-zero, so a src with result 2 and task_id 0 changes only
 * dest.result.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseFinishTaskHelper
    {
        public static void Copy(MsgResponseFinishTask dest, MsgResponseFinishTask src)
        { 
            dest.result = src.result;
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgResponseFinishTask dest, MsgResponseFinishTask src)
        { 
            if(src.result != default(int))
            {
                dest.result = src.result;
            }
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
        }
    }
}
