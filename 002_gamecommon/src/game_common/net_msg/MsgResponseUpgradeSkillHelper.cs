/*
 * Copies or merges skill_id, skill_level and result between two MsgResponseUpgradeSkill messages.
 * Merge keeps the destination's value for every source field equal to 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseUpgradeSkillHelper
    {
        public static void Copy(MsgResponseUpgradeSkill dest, MsgResponseUpgradeSkill src)
        {
            dest.skill_id = src.skill_id;
            dest.skill_level = src.skill_level;
            dest.result = src.result;
        }

        public static void Merge(MsgResponseUpgradeSkill dest, MsgResponseUpgradeSkill src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }

            // A skill_level of 0 in the source is skipped, so merging it over a destination level
            // of 6 keeps 6.
            if (src.skill_level != default(int))
            {
                dest.skill_level = src.skill_level;
            }

            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
