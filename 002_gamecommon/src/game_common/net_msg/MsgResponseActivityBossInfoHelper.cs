/*
 * Copy and Merge for MsgResponseActivityBossInfo over its five fields. Copy assigns all five.
 * Merge assigns each only when its source value is non-zero, so a source with only wave_num set
 * updates only wave_num.
 */
namespace game_common.net_msg
{
    public class MsgResponseActivityBossInfoHelper
    {
        public static void Copy(MsgResponseActivityBossInfo dest, MsgResponseActivityBossInfo src)
        {
            dest.create_tick = src.create_tick;
            dest.wave_num = src.wave_num;
            dest.reflesh_tick = src.reflesh_tick;
            dest.activity_uid = src.activity_uid;
            dest.world_level = src.world_level;
            return;
        }

        /// <summary>
        /// Example: dest wave_num 2, world_level 40 merged with src wave_num 3, world_level 0 gives
        /// dest wave_num 3, world_level 40.
        /// </summary>
        public static void Merge(MsgResponseActivityBossInfo dest, MsgResponseActivityBossInfo src)
        {
            if (src.create_tick != 0)
            {
                dest.create_tick = src.create_tick;
            }
            if (src.wave_num != 0)
            {
                dest.wave_num = src.wave_num;
            }
            if (src.reflesh_tick != 0)
            {
                dest.reflesh_tick = src.reflesh_tick;
            }
            if (src.activity_uid != 0)
            {
                dest.activity_uid = src.activity_uid;
            }
            if (src.world_level != 0)
            {
                dest.world_level = src.world_level;
            }
            return;
        }
    }
}
