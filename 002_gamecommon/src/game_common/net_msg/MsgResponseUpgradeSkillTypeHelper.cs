/*
 * Copies the skill_type list of a MsgResponseUpgradeSkillType into another. Merge has the same
 * body, so it clears and replaces the destination list.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseUpgradeSkillTypeHelper
    {
        public static void Copy(MsgResponseUpgradeSkillType dest, MsgResponseUpgradeSkillType src)
        {
            dest.skill_type.Clear();
            foreach (var item in src.skill_type)
            {
                dest.skill_type.Add(item);
            }
        }

        public static void Merge(MsgResponseUpgradeSkillType dest, MsgResponseUpgradeSkillType src)
        {
            // Merging a source of [] over a destination of [1,2] leaves [].
            dest.skill_type.Clear();
            foreach (var item in src.skill_type)
            {
                dest.skill_type.Add(item);
            }
        }
    }
} // namespace game_common.net_msg
