/*
 * Copies the result of a MsgResponseUpgradeLifeSkill. Merge copies it only when it is nonzero, so
 * a source result of 0 leaves the destination's result unchanged.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgResponseUpgradeLifeSkillHelper
    {
        public static void Copy(MsgResponseUpgradeLifeSkill dest, MsgResponseUpgradeLifeSkill src)
        {
            dest.result = src.result;
        }

        public static void Merge(MsgResponseUpgradeLifeSkill dest, MsgResponseUpgradeLifeSkill src)
        {
            if (src.result != default(int))
            {
                dest.result = src.result;
            }
        }
    }
} // namespace game_common.net_msg
