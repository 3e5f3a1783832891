/*
 * Copies a MsgAccountVerifyResp field by field, or merges one into another so that only source
 * fields that are set, meaning a string other than "" or a nonzero result, overwrite the
 * destination.
 */
namespace game_common.net_msg {
  public class MsgAccountVerifyRespHelper {
    public static void Copy(MsgAccountVerifyResp dest,MsgAccountVerifyResp src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.result = src.result;
    }
    public static void Merge(MsgAccountVerifyResp dest, MsgAccountVerifyResp src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.uid != "") {
            dest.uid = src.uid;
        }
        if(src.result != 0){
            dest.result = src.result;
        }
    }
  }
}
