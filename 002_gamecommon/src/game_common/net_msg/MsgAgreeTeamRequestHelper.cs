/*
 * Copy sets dest.playerid from src. Merge does so only when src.playerid is nonzero, so a zero id
 * never overwrites dest.
 */
namespace game_common.net_msg {     
    public class MsgAgreeTeamRequestHelper {
        public static void Copy(MsgAgreeTeamRequest dest, MsgAgreeTeamRequest src) {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgAgreeTeamRequest dest, MsgAgreeTeamRequest src) {
            if(src.playerid != default(uint)) {
                dest.playerid = src.playerid;
            }
        }
    }
} 
