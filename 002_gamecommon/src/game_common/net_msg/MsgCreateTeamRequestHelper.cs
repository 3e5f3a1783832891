/*
 * Neither Copy nor Merge has a body, so both calls leave dest unchanged.
 */
namespace game_common.net_msg {     
    public class MsgCreateTeamRequestHelper {
        public static void Copy(MsgCreateTeamRequest dest, MsgCreateTeamRequest src) {
        }

        public static void Merge(MsgCreateTeamRequest dest, MsgCreateTeamRequest src) {
        }
    }
} 
