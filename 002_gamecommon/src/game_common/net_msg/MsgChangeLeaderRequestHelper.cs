/*
 * Copy sets dest.playerid from src. Merge copies it only when nonzero, so merging a src whose
 * playerid is 0 keeps dest's id.
 */
namespace game_common.net_msg {     
    public class MsgChangeLeaderRequestHelper {
        public static void Copy(MsgChangeLeaderRequest dest, MsgChangeLeaderRequest src) {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgChangeLeaderRequest dest, MsgChangeLeaderRequest src) {
            if(src.playerid != default(uint)) {
                dest.playerid = src.playerid;
            }
        }
    }
} 
