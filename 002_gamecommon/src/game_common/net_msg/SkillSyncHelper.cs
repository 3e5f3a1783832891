/*
 * Copies or merges the seven fields of one SkillSync into another. These are ints, a ulong
 * last_cast_time and two floats. Copy overwrites every field. Merge updates a field only when its
 * source value differs from that type's default.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  SkillSyncHelper
    {
        public static void Copy(SkillSync dest, SkillSync src)
        {
            dest.skill_id = src.skill_id;
            dest.skill_level = src.skill_level;
            dest.last_cast_time = src.last_cast_time;
            dest.is_fight = src.is_fight;
            dest.exchange_skill_id = src.exchange_skill_id;
            dest.real_cd_time = src.real_cd_time;
            dest.real_cost_value = src.real_cost_value;
        }

        public static void Merge(SkillSync dest, SkillSync src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }

            if (src.skill_level != default(int))
            {
                dest.skill_level = src.skill_level;
            }

            // A last_cast_time of 0 is skipped, so a destination time that has already been set is
            // never cleared by Merge.
            if (src.last_cast_time != default(ulong))
            {
                dest.last_cast_time = src.last_cast_time;
            }

            // is_fight is an int, so merging a source value of 0 over a destination value of 1
            // keeps 1.
            if (src.is_fight != default(int))
            {
                dest.is_fight = src.is_fight;
            }

            if (src.exchange_skill_id != default(int))
            {
                dest.exchange_skill_id = src.exchange_skill_id;
            }

            // For the float fields, both 0.0 and -0.0 compare equal to the default and are
            // skipped. A source real_cd_time of 0 over a destination value of 1.5 keeps 1.5.
            if (src.real_cd_time != default(float))
            {
                dest.real_cd_time = src.real_cd_time;
            }

            if (src.real_cost_value != default(float))
            {
                dest.real_cost_value = src.real_cost_value;
            }
        }
    }
} // namespace game_common.net_msg
