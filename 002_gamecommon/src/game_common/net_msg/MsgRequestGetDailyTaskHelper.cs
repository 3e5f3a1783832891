/*
 * Copy and Merge for MsgRequestGetDailyTask have empty bodies, so either call leaves dest
 * unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestGetDailyTaskHelper
    {
        public static void Copy(MsgRequestGetDailyTask dest, MsgRequestGetDailyTask src)
        { 
        }

        public static void Merge(MsgRequestGetDailyTask dest, MsgRequestGetDailyTask src)
        { 
        }
    }
}
