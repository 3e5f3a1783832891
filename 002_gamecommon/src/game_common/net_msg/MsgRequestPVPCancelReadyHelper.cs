/*
 * Copy and Merge for MsgRequestPVPCancelReady do nothing: both bodies are empty and dest stays
 * unchanged.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPCancelReadyHelper
    {
        public static void Copy(MsgRequestPVPCancelReady dest, MsgRequestPVPCancelReady src)
        {
        }

        public static void Merge(MsgRequestPVPCancelReady dest, MsgRequestPVPCancelReady src)
        {
        }
    }
}
