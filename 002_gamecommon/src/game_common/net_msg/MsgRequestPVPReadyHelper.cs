/*
 * Both MsgRequestPVPReady helpers are empty; dest is left untouched.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPReadyHelper
    {
        public static void Copy(MsgRequestPVPReady dest, MsgRequestPVPReady src)
        {
        }

        public static void Merge(MsgRequestPVPReady dest, MsgRequestPVPReady src)
        {
        }
    }
}
