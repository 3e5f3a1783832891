/*
 * Copy and Merge for MsgRequestPVPLeaveTeam have empty bodies; dest is never modified.
 */
namespace game_common.net_msg
{
    public class MsgRequestPVPLeaveTeamHelper
    {
        public static void Copy(MsgRequestPVPLeaveTeam dest, MsgRequestPVPLeaveTeam src)
        {
        }

        public static void Merge(MsgRequestPVPLeaveTeam dest, MsgRequestPVPLeaveTeam src)
        {
        }
    }
}
