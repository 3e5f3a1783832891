/*
 * MsgRequestPVPPublish helpers: Copy and Merge are empty and leave dest as is.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPPublishHelper
    {
        public static void Copy(MsgRequestPVPPublish dest, MsgRequestPVPPublish src)
        {
        }

        public static void Merge(MsgRequestPVPPublish dest, MsgRequestPVPPublish src)
        {
        }
    }
}
