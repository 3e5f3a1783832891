/*
 * Copies or merges the life skill id and the auto_buy_contribution value between two
 * MsgRequestBatchUpgradeLifeSkill messages. Copy always overwrites both fields; Merge overwrites
 * only the nonzero ones.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestBatchUpgradeLifeSkillHelper
    {
        public static void Copy(MsgRequestBatchUpgradeLifeSkill dest, MsgRequestBatchUpgradeLifeSkill src)
        {
            dest.life_skill_id = src.life_skill_id;
            dest.auto_buy_contribution = src.auto_buy_contribution;
        }

        public static void Merge(MsgRequestBatchUpgradeLifeSkill dest, MsgRequestBatchUpgradeLifeSkill src)
        {
            // If the source has auto_buy_contribution 0, a destination value of 1 survives the
            // merge, so Merge alone cannot clear it.
            if (src.life_skill_id != default(int))
            {
                dest.life_skill_id = src.life_skill_id;
            }

            if (src.auto_buy_contribution != default(int))
            {
                dest.auto_buy_contribution = src.auto_buy_contribution;
            }
        }
    }
} // namespace game_common.net_msg
