/*
 * Copies or merges result and task_id for MsgResponseGetWeekTask; Copy assigns both, while Merge
 * assigns each only when its source value is non-zero and keeps dest's value for any zero field.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseGetWeekTaskHelper
    {
        public static void Copy(MsgResponseGetWeekTask dest, MsgResponseGetWeekTask src)
        { 
            dest.result = src.result;
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgResponseGetWeekTask dest, MsgResponseGetWeekTask src)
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
