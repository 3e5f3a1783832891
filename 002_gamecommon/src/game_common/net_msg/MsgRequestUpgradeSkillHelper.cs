/*
 * Copies or merges skill_id and auto_buy_contribution between two MsgRequestUpgradeSkill messages.
 * Merge keeps the destination's value for every source field that is 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeSkillHelper
    {
        public static void Copy(MsgRequestUpgradeSkill dest, MsgRequestUpgradeSkill src)
        {
            dest.skill_id = src.skill_id;
            dest.auto_buy_contribution = src.auto_buy_contribution;
        }

        public static void Merge(MsgRequestUpgradeSkill dest, MsgRequestUpgradeSkill src)
        {
            if (src.skill_id != default(int))
            {
                dest.skill_id = src.skill_id;
            }

            // Merging a source auto_buy_contribution of 0 into a destination value of 1 leaves 1.
            if (src.auto_buy_contribution != default(int))
            {
                dest.auto_buy_contribution = src.auto_buy_contribution;
            }
        }
    }
} // namespace game_common.net_msg
