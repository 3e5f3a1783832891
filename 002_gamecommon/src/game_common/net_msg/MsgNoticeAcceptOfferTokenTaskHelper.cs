/*
 * Copies or merges the task_id of one MsgNoticeAcceptOfferTokenTask into another; Copy overwrites
 * it unconditionally, while Merge leaves dest untouched when the source value is zero.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgNoticeAcceptOfferTokenTaskHelper
    {
        public static void Copy(MsgNoticeAcceptOfferTokenTask dest, MsgNoticeAcceptOfferTokenTask src)
        { 
            dest.task_id = src.task_id;
        }

        public static void Merge(MsgNoticeAcceptOfferTokenTask dest, MsgNoticeAcceptOfferTokenTask src)
        { 
            if(src.task_id != default(int))
            {
                dest.task_id = src.task_id;
            }
        }
    }
}
