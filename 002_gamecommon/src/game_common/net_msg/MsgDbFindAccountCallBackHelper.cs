/*
 * Copies all seven fields of a MsgDbFindAccountCallBack from one instance to another, or merges
 * them so that only a non-empty user_name and nonzero numeric fields overwrite the destination.
 * MsgSuperFindCallBackByPlayerIdHelper calls both methods on its nested info message.
 */
namespace game_common.net_msg {
  public class MsgDbFindAccountCallBackHelper {
    public static void Copy(MsgDbFindAccountCallBack dest,MsgDbFindAccountCallBack src) {
        dest.user_name = src.user_name;
        dest.account_id = src.account_id;
        dest.host_id = src.host_id;
        dest.has_role = src.has_role;
        dest.account_db_index = src.account_db_index;
        dest.no_valid_role = src.no_valid_role;
        dest.is_ip_forbidden = src.is_ip_forbidden;
    }
    /// <summary>
    /// A zero in src never clears a set value in dest: dest has_role 1 merged with src has_role 0
    /// keeps 1.
    /// </summary>
    public static void Merge(MsgDbFindAccountCallBack dest, MsgDbFindAccountCallBack src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.account_id != 0){
            dest.account_id = src.account_id;
        }
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.has_role != 0){
            dest.has_role = src.has_role;
        }
        if(src.account_db_index != 0){
            dest.account_db_index = src.account_db_index;
        }
        if(src.no_valid_role != 0){
            dest.no_valid_role = src.no_valid_role;
        }
        if(src.is_ip_forbidden != 0){
            dest.is_ip_forbidden = src.is_ip_forbidden;
        }
    }
  }
}
