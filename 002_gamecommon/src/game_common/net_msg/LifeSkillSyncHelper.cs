/*
 * Copies or merges the id and level of one LifeSkillSync into another, and Merge skips any field
 * that is zero in the source.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  LifeSkillSyncHelper
    {
        public static void Copy(LifeSkillSync dest, LifeSkillSync src)
        {
            dest.life_skill_id = src.life_skill_id;
            dest.life_skill_level = src.life_skill_level;
        }

        public static void Merge(LifeSkillSync dest, LifeSkillSync src)
        {
            // Zero counts as "not set" here, so Merge cannot lower a field to 0: a source level of
            // 0 over a destination level of 7 keeps 7.
            if (src.life_skill_id != default(int))
            {
                dest.life_skill_id = src.life_skill_id;
            }

            if (src.life_skill_level != default(int))
            {
                dest.life_skill_level = src.life_skill_level;
            }
        }
    }
} // namespace game_common.net_msg
