/*
 * Copies the three fields of a MsgReqRoleListOfServer, or merges them so only non-empty strings
 * and a nonzero foreserverid from the source overwrite the destination.
 */
namespace game_common.net_msg {
  public class MsgReqRoleListOfServerHelper {
    public static void Copy(MsgReqRoleListOfServer dest,MsgReqRoleListOfServer src) {
        dest.platformid = src.platformid;
        dest.uid = src.uid;
        dest.foreserverid = src.foreserverid;
    }
    public static void Merge(MsgReqRoleListOfServer dest, MsgReqRoleListOfServer src) {
        if(src.platformid != "") {
            dest.platformid = src.platformid;
        }
        if(src.uid != "") {
            dest.uid = src.uid;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
    }
  }
}
