/*
 * Copy and Merge have empty bodies, so both leave dest unchanged.
 */
namespace game_common.net_msg {     
    public class MsgTeamInfoRequestHelper {
        public static void Copy(MsgTeamInfoRequest dest, MsgTeamInfoRequest src) {
        }

        public static void Merge(MsgTeamInfoRequest dest, MsgTeamInfoRequest src) {
        }
    }
} 
