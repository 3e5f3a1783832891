/*
 * Copy overwrites dest's teamid and applytype. Merge overwrites each only when src's value is
 * nonzero, so a src with teamid 7 and applytype 0 changes teamid alone.
 */
namespace game_common.net_msg {     
    public class MsgApplyTeamRequestHelper {
        public static void Copy(MsgApplyTeamRequest dest, MsgApplyTeamRequest src) {
            dest.teamid = src.teamid;
            dest.applytype = src.applytype;
        }

        public static void Merge(MsgApplyTeamRequest dest, MsgApplyTeamRequest src) {
            if(src.teamid != default(uint)) {
                dest.teamid = src.teamid;
            }
            if(src.applytype != default(uint)) {
                dest.applytype = src.applytype;
            }
        }
    }
} 
