/*
 * Copies the result of a MsgResponseBatchUpgradeLifeSkill. Merge copies it only when it is
 * nonzero, so a source result of 0 never overwrites the destination.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseBatchUpgradeLifeSkillHelper
    {
        public static void Copy(MsgResponseBatchUpgradeLifeSkill dest, MsgResponseBatchUpgradeLifeSkill src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBatchUpgradeLifeSkill dest, MsgResponseBatchUpgradeLifeSkill src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
