/*
 * Copies or merges skill_type, level and stage between two SkillTypeData objects. Merge writes a
 * field only when its source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  SkillTypeDataHelper
    {
        public static void Copy(SkillTypeData dest, SkillTypeData src)
        {
            dest.skill_type = src.skill_type;
            dest.level = src.level;
            dest.stage = src.stage;
        }

        public static void Merge(SkillTypeData dest, SkillTypeData src)
        {
            if (src.skill_type != default(int))
            {
                dest.skill_type = src.skill_type;
            }

            if (src.level != default(int))
            {
                dest.level = src.level;
            }

            // A source stage of 0 is ignored, so merging it over a destination stage of 2 leaves
            // 2.
            if (src.stage != default(int))
            {
                dest.stage = src.stage;
            }
        }
    }
} // namespace game_common.net_msg
