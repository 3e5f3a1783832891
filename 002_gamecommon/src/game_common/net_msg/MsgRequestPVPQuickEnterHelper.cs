/*
 * Copy and Merge for MsgRequestPVPQuickEnter have empty bodies, changing nothing in dest.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPQuickEnterHelper
    {
        public static void Copy(MsgRequestPVPQuickEnter dest, MsgRequestPVPQuickEnter src)
        {
        }

        public static void Merge(MsgRequestPVPQuickEnter dest, MsgRequestPVPQuickEnter src)
        {
        }
    }
}
