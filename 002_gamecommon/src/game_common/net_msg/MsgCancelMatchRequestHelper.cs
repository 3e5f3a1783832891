/*
 * Copy and Merge are empty, so both leave dest exactly as it was.
 */
namespace game_common.net_msg {     
    public class MsgCancelMatchRequestHelper {
        public static void Copy(MsgCancelMatchRequest dest, MsgCancelMatchRequest src) {
        }

        public static void Merge(MsgCancelMatchRequest dest, MsgCancelMatchRequest src) {
        }
    }
} 
