/*
 * Copies or merges a MsgResponseBatchUpgradeSkill, made of a result code and a skill id sequence.
 * The sequence is always replaced, while result follows the nonzero merge rule.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseBatchUpgradeSkillHelper
    {
        public static void Copy(MsgResponseBatchUpgradeSkill dest, MsgResponseBatchUpgradeSkill src)
        {
            dest.result = src.result;
            dest.skill_id_seq.Clear();
            foreach (var item in src.skill_id_seq)
            {
                dest.skill_id_seq.Add(item);
            }
        }

        public static void Merge(MsgResponseBatchUpgradeSkill dest, MsgResponseBatchUpgradeSkill src)
        {
            // A source result of 0 keeps the destination's result.
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
            // The id list is never combined, even by Merge: a destination of [1,2] merged with a
            // source of [] becomes [].
            dest.skill_id_seq.Clear();
            foreach (var item in src.skill_id_seq)
            {
                dest.skill_id_seq.Add(item);
            }
        }
    }
} // namespace game_common.net_msg
