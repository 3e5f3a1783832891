/*
 * MsgRequestPVPDailyAward helpers with empty bodies; neither Copy nor Merge alters dest.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPDailyAwardHelper
    {
        public static void Copy(MsgRequestPVPDailyAward dest, MsgRequestPVPDailyAward src)
        {
        }

        public static void Merge(MsgRequestPVPDailyAward dest, MsgRequestPVPDailyAward src)
        {
        }
    }
}
