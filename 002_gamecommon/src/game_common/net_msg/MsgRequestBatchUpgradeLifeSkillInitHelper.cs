/*
 * Copies or merges life_skill_id and auto_buy_contribution between two
 * MsgRequestBatchUpgradeLifeSkillInit messages. Copy overwrites both fields; Merge takes a field
 * only when its source value is nonzero.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestBatchUpgradeLifeSkillInitHelper
    {
        public static void Copy(MsgRequestBatchUpgradeLifeSkillInit dest, MsgRequestBatchUpgradeLifeSkillInit src)
        {
            dest.life_skill_id = src.life_skill_id;
            dest.auto_buy_contribution = src.auto_buy_contribution;
        }

        public static void Merge(MsgRequestBatchUpgradeLifeSkillInit dest, MsgRequestBatchUpgradeLifeSkillInit src)
        {
            // Merge treats 0 as "not set", so a source id of 0 over a destination id of 12 keeps
            // 12.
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
