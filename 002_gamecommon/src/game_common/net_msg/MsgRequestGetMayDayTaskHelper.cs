/*
 * Both helpers for MsgRequestGetMayDayTask have empty bodies, so neither one alters dest in any
 * way.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestGetMayDayTaskHelper
    {
        public static void Copy(MsgRequestGetMayDayTask dest, MsgRequestGetMayDayTask src)
        { 
        }

        public static void Merge(MsgRequestGetMayDayTask dest, MsgRequestGetMayDayTask src)
        { 
        }
    }
}
