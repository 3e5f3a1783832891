/*
 * Copy and Merge are both empty, so calling either one leaves dest untouched.
 */
namespace game_common.net_msg {     
    public class MsgSelfTeamStateRequestHelper {
        public static void Copy(MsgSelfTeamStateRequest dest, MsgSelfTeamStateRequest src) {
        }

        public static void Merge(MsgSelfTeamStateRequest dest, MsgSelfTeamStateRequest src) {
        }
    }
} 
