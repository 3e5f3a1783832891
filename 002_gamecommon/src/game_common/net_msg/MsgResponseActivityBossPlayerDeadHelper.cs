/*
 * Copy assigns relive_tick from src outright. Merge assigns it only if it is non-zero, so dest
 * keeps its value when src holds the zero default.
 */
namespace game_common.net_msg
{
    public class MsgResponseActivityBossPlayerDeadHelper
    {
        public static void Copy(MsgResponseActivityBossPlayerDead dest, MsgResponseActivityBossPlayerDead src)
        {
            dest.relive_tick = src.relive_tick;
            return;
        }

        public static void Merge(MsgResponseActivityBossPlayerDead dest, MsgResponseActivityBossPlayerDead src)
        {
            if (src.relive_tick != 0)
            {
                dest.relive_tick = src.relive_tick;
            }
            return;
        }
    }
}
