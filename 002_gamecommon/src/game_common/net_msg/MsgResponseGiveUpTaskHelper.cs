/*
 * Transfers result and task_id between MsgResponseGiveUpTask objects. Merge checks the two fields
 * separately: a src with task_id 4 and result 0 sets dest.task_id to 4 and keeps dest.result.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseGiveUpTaskHelper
    {
        public static void Copy(MsgResponseGiveUpTask dest, MsgResponseGiveUpTask src)
        { 
            dest.result = src.result;
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgResponseGiveUpTask dest, MsgResponseGiveUpTask src)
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
