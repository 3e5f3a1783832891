/*
 * MsgRequestPVPTeamEnter helpers with empty bodies; calling either leaves dest unchanged.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPTeamEnterHelper
    {
        public static void Copy(MsgRequestPVPTeamEnter dest, MsgRequestPVPTeamEnter src)
        {
        }

        public static void Merge(MsgRequestPVPTeamEnter dest, MsgRequestPVPTeamEnter src)
        {
        }
    }
}
