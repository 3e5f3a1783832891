/*
 * Copies or merges result and logined_server_fore_id; Merge treats a source value of 0 as unset,
 * so it can never reset a destination result to 0.
 */
namespace game_common.net_msg {
  public class MsgReloginRespHelper {
    public static void Copy(MsgReloginResp dest,MsgReloginResp src) {
        dest.result = src.result;
        dest.logined_server_fore_id = src.logined_server_fore_id;
    }
    public static void Merge(MsgReloginResp dest, MsgReloginResp src) {
        if(src.result != 0){
            dest.result = src.result;
        }
        if(src.logined_server_fore_id != 0){
            dest.logined_server_fore_id = src.logined_server_fore_id;
        }
    }
  }
}
