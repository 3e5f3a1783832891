/*
 * Both MsgRequestPVPInfo helpers have empty bodies and leave dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPInfoHelper
    {
        public static void Copy(MsgRequestPVPInfo dest, MsgRequestPVPInfo src)
        {
        }

        public static void Merge(MsgRequestPVPInfo dest, MsgRequestPVPInfo src)
        {
        }
    }
}
