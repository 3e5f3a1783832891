/*
 * Copies the three fields of a MsgReqDbSearchRoleList, or merges them so a source user_name of ""
 * or a host_id or foreserverid of 0 keeps the destination value.
 */
namespace game_common.net_msg {
  public class MsgReqDbSearchRoleListHelper {
    public static void Copy(MsgReqDbSearchRoleList dest,MsgReqDbSearchRoleList src) {
        dest.user_name = src.user_name;
        dest.host_id = src.host_id;
        dest.foreserverid = src.foreserverid;
    }
    public static void Merge(MsgReqDbSearchRoleList dest, MsgReqDbSearchRoleList src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
    }
  }
}
