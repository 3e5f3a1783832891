/*
 * Copy and Merge for MsgRequestUpgradeOneKeySkillType both have empty bodies, so calling either
 * one leaves the destination exactly as it was.
 */
using game_common.net_msg;

namespace game_common.net_msg
{
    public class  MsgRequestUpgradeOneKeySkillTypeHelper
    {
        public static void Copy(MsgRequestUpgradeOneKeySkillType dest, MsgRequestUpgradeOneKeySkillType src)
        {
        }

        public static void Merge(MsgRequestUpgradeOneKeySkillType dest, MsgRequestUpgradeOneKeySkillType src)
        {
        }
    }
} // namespace game_common.net_msg
