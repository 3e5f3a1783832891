/*
 * Copy and Merge both replace dest.targetid with the items of src.targetid, even when that list is
 * empty. Only auto_cross_server differs: Copy always copies it, while Merge copies it only when
 * nonzero.
 */
namespace game_common.net_msg {     
    public class MsgSelfAutoMatchRequestHelper {
        public static void Copy(MsgSelfAutoMatchRequest dest, MsgSelfAutoMatchRequest src) {
            dest.targetid.Clear();
            foreach(int member in src.targetid) {
                dest.targetid.Add(member);
            }
            dest.auto_cross_server = src.auto_cross_server;
        }

        public static void Merge(MsgSelfAutoMatchRequest dest, MsgSelfAutoMatchRequest src) {
            dest.targetid.Clear();
            foreach(int member in src.targetid) {
                dest.targetid.Add(member);
            }
            if(src.auto_cross_server != default(int)) {
                dest.auto_cross_server = src.auto_cross_server;
            }
        }
    }
} 
