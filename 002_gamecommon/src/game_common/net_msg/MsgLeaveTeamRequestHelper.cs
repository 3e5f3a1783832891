/*
 * Copy and Merge have no statements, so calling them changes nothing in dest.
 */
namespace game_common.net_msg {     
    public class MsgLeaveTeamRequestHelper {
        public static void Copy(MsgLeaveTeamRequest dest, MsgLeaveTeamRequest src) {
        }

        public static void Merge(MsgLeaveTeamRequest dest, MsgLeaveTeamRequest src) {
        }
    }
} 
