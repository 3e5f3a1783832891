/*
 * Copy and Merge helpers for MsgRequestBreakOffDailyTask; both bodies are empty, so calling them
 * changes nothing on dest.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestBreakOffDailyTaskHelper
    {
        public static void Copy(MsgRequestBreakOffDailyTask dest, MsgRequestBreakOffDailyTask src)
        { 
        }

        public static void Merge(MsgRequestBreakOffDailyTask dest, MsgRequestBreakOffDailyTask src)
        { 
        }
    }
}
