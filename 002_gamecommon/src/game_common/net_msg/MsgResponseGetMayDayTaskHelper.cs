/*
 * Transfers task_id between MsgResponseGetMayDayTask objects; Copy assigns it outright, and Merge
 * assigns it only when the source task_id is not zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgResponseGetMayDayTaskHelper
    {
        public static void Copy(MsgResponseGetMayDayTask dest, MsgResponseGetMayDayTask src)
        { 
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgResponseGetMayDayTask dest, MsgResponseGetMayDayTask src)
        { 
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
        }
    }
}
