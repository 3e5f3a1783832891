/*
 * Copies the skill_type of a MsgRequestUpgradeSkillType. Merge copies it only when it is nonzero,
 * so a skill type of 0 cannot be applied through Merge.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeSkillTypeHelper
    {
        public static void Copy(MsgRequestUpgradeSkillType dest, MsgRequestUpgradeSkillType src)
        {
            dest.skill_type = src.skill_type;
        }

        public static void Merge(MsgRequestUpgradeSkillType dest, MsgRequestUpgradeSkillType src)
        {
            if (src.skill_type != default(int))
            {
                dest.skill_type = src.skill_type;
            }
        }
    }
} // namespace game_common.net_msg
