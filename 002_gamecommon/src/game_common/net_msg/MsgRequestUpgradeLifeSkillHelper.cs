/*
 * Copies or merges life_skill_id and auto_buy_contribution between two MsgRequestUpgradeLifeSkill
 * messages. Copy overwrites both fields; Merge skips any source field equal to 0.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeLifeSkillHelper
    {
        public static void Copy(MsgRequestUpgradeLifeSkill dest, MsgRequestUpgradeLifeSkill src)
        {
            dest.life_skill_id = src.life_skill_id;
            dest.auto_buy_contribution = src.auto_buy_contribution;
        }

        public static void Merge(MsgRequestUpgradeLifeSkill dest, MsgRequestUpgradeLifeSkill src)
        {
            if (src.life_skill_id != default(int))
            {
                dest.life_skill_id = src.life_skill_id;
            }

            // Because 0 means "not set" to Merge, a destination auto_buy_contribution of 1 stays 1
            // when merged with a source value of 0.
            if (src.auto_buy_contribution != default(int))
            {
                dest.auto_buy_contribution = src.auto_buy_contribution;
            }
        }
    }
} // namespace game_common.net_msg
