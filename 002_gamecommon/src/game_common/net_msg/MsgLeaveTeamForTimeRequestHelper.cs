/*
 * Copy and Merge are both empty, so neither call reads src or modifies dest.
 */
namespace game_common.net_msg {     
    public class MsgLeaveTeamForTimeRequestHelper {
        public static void Copy(MsgLeaveTeamForTimeRequest dest, MsgLeaveTeamForTimeRequest src) {
        }

        public static void Merge(MsgLeaveTeamForTimeRequest dest, MsgLeaveTeamForTimeRequest src) {
        }
    }
} 
