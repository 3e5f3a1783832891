/*
 * Copy and Merge are empty, so calling either leaves dest unchanged.
 */
namespace game_common.net_msg {     
    public class MsgApplyListRequestHelper {
        public static void Copy(MsgApplyListRequest dest, MsgApplyListRequest src) {
        }

        public static void Merge(MsgApplyListRequest dest, MsgApplyListRequest src) {
        }
    }
} 
