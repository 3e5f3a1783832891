/*
 * The two MsgRequestGetWeekTask helpers do nothing: their bodies are empty, so dest is left
 * unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg
{
    public class MsgRequestGetWeekTaskHelper
    {
        public static void Copy(MsgRequestGetWeekTask dest, MsgRequestGetWeekTask src)
        { 
        }

        public static void Merge(MsgRequestGetWeekTask dest, MsgRequestGetWeekTask src)
        { 
        }
    }
}
