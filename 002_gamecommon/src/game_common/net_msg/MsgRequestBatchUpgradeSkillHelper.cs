/*
 * Copies or merges a MsgRequestBatchUpgradeSkill, which holds a skill id sequence and an
 * auto_buy_contribution value. The sequence is replaced wholesale by both methods, while the
 * scalar follows the usual nonzero merge rule.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestBatchUpgradeSkillHelper
    {
        public static void Copy(MsgRequestBatchUpgradeSkill dest, MsgRequestBatchUpgradeSkill src)
        {
            // The list is cleared first so that Copy leaves exactly the source's ids, in the
            // source's order.
            dest.skill_id_seq.Clear();
            foreach (var item in src.skill_id_seq)
            {
                dest.skill_id_seq.Add(item);
            }
            dest.auto_buy_contribution = src.auto_buy_contribution;
        }

        public static void Merge(MsgRequestBatchUpgradeSkill dest, MsgRequestBatchUpgradeSkill src)
        {
            // The list is not combined: the destination's ids are cleared and replaced by the
            // source's, even when the source list is empty.
            dest.skill_id_seq.Clear();
            foreach (var item in src.skill_id_seq)
            {
                dest.skill_id_seq.Add(item);
            }

            if (src.auto_buy_contribution != default(int))
            {
                dest.auto_buy_contribution = src.auto_buy_contribution;
            }
        }
    }
} // namespace game_common.net_msg
