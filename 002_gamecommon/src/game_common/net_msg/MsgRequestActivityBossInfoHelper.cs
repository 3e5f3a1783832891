/*
 * Copy and Merge for MsgRequestActivityBossInfo have empty bodies, so both leave dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgRequestActivityBossInfoHelper
    {
        public static void Copy(MsgRequestActivityBossInfo dest, MsgRequestActivityBossInfo src)
        {
        }

        public static void Merge(MsgRequestActivityBossInfo dest, MsgRequestActivityBossInfo src)
        {
        }
    }
}
