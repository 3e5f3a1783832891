/*
 * Copy and Merge have empty bodies, so neither call changes dest.
 */
namespace game_common.net_msg {     
    public class MsgBackToTeamRequestHelper {
        public static void Copy(MsgBackToTeamRequest dest, MsgBackToTeamRequest src) {
        }

        public static void Merge(MsgBackToTeamRequest dest, MsgBackToTeamRequest src) {
        }
    }
} 
