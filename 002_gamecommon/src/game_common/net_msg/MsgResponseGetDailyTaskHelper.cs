/*
 * Copies or merges result and task_id for MsgResponseGetDailyTask. Merge tests the two fields
 * independently, so a zero in either one leaves dest's value for that field unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseGetDailyTaskHelper
    {
        public static void Copy(MsgResponseGetDailyTask dest, MsgResponseGetDailyTask src)
        { 
            dest.result = src.result;
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgResponseGetDailyTask dest, MsgResponseGetDailyTask src)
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
