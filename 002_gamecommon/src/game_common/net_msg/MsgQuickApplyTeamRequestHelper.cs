/*
 * Copy sets dest.teamid from src. Merge does so only for a nonzero src.teamid, so dest keeps its
 * teamid when src holds 0.
 */
namespace game_common.net_msg {     
    public class MsgQuickApplyTeamRequestHelper {
        public static void Copy(MsgQuickApplyTeamRequest dest, MsgQuickApplyTeamRequest src) {
            dest.teamid = src.teamid;
        }

        public static void Merge(MsgQuickApplyTeamRequest dest, MsgQuickApplyTeamRequest src) {
            if(src.teamid != default(uint)) {
                dest.teamid = src.teamid;
            }
        }
    }
} 
