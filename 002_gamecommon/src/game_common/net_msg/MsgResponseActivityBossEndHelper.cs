/*
 * Copy sets kick_out_tick from src unconditionally. Merge does so only for a non-zero source, so a
 * src of 0 leaves a dest of 120 unchanged.
 */
namespace game_common.net_msg
{
    public class MsgResponseActivityBossEndHelper
    {
        public static void Copy(MsgResponseActivityBossEnd dest, MsgResponseActivityBossEnd src)
        {
            dest.kick_out_tick = src.kick_out_tick;
            return;
        }

        public static void Merge(MsgResponseActivityBossEnd dest, MsgResponseActivityBossEnd src)
        {
            if (src.kick_out_tick != 0)
            {
                dest.kick_out_tick = src.kick_out_tick;
            }
            return;
        }
    }
}
