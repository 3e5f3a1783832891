/*
 * Copy overwrites all three fields of dest with those of src. Merge takes only nonzero source
 * values, so a src with is_refuse 0 leaves dest.is_refuse as it was.
 */
namespace game_common.net_msg {     
    public class MsgAgreeInviteRequestHelper {
        public static void Copy(MsgAgreeInviteRequest dest, MsgAgreeInviteRequest src) {
            dest.teamid = src.teamid;
            dest.inviteid = src.inviteid;
            dest.is_refuse = src.is_refuse;
        }

        public static void Merge(MsgAgreeInviteRequest dest, MsgAgreeInviteRequest src) {
            if(src.teamid != default(uint)) {
                dest.teamid = src.teamid;
            }
            if(src.inviteid != default(uint)) {
                dest.inviteid = src.inviteid;
            }
            if(src.is_refuse != default(uint)) {
                dest.is_refuse = src.is_refuse;
            }
        }
    }
} 
