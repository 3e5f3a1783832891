/*
 * Copy and Merge for MsgRequestPVPDailyAwardInfo are empty, so dest is returned untouched by
 * either.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPDailyAwardInfoHelper
    {
        public static void Copy(MsgRequestPVPDailyAwardInfo dest, MsgRequestPVPDailyAwardInfo src)
        {
        }

        public static void Merge(MsgRequestPVPDailyAwardInfo dest, MsgRequestPVPDailyAwardInfo src)
        {
        }
    }
}
