/*
 * Copies the result field of a MsgResponseBatchUpgradeLifeSkillInit. Merge takes it only when the
 * source value is nonzero, so 0 leaves the destination as it was.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseBatchUpgradeLifeSkillInitHelper
    {
        public static void Copy(MsgResponseBatchUpgradeLifeSkillInit dest, MsgResponseBatchUpgradeLifeSkillInit src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseBatchUpgradeLifeSkillInit dest, MsgResponseBatchUpgradeLifeSkillInit src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
