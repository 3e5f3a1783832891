/*
 * Copy always overwrites dest.playerid. Merge skips a zero src.playerid and keeps whatever dest
 * already holds.
 */
namespace game_common.net_msg {     
    public class MsgKickOutRequestHelper {
        public static void Copy(MsgKickOutRequest dest, MsgKickOutRequest src) {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgKickOutRequest dest, MsgKickOutRequest src) {
            if(src.playerid != default(uint)) {
                dest.playerid = src.playerid;
            }
        }
    }
} 
