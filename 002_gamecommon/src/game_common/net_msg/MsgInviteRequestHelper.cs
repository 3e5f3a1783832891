/*
 * Copy sets dest.playerid. Merge sets it only when src.playerid is nonzero, so a zero source id
 * never clears dest.
 */
namespace game_common.net_msg {     
    public class MsgInviteRequestHelper {
        public static void Copy(MsgInviteRequest dest, MsgInviteRequest src) {
            dest.playerid = src.playerid;
        }

        public static void Merge(MsgInviteRequest dest, MsgInviteRequest src) {
            if(src.playerid != default(uint)) {
                dest.playerid = src.playerid;
            }
        }
    }
} 
