/*
 * Copies or merges a MsgSuperFindCallBackByPlayerId, handing its nested info message to
 * MsgDbFindAccountCallBackHelper with the same Copy or Merge semantics.
 */
namespace game_common.net_msg {
  public class MsgSuperFindCallBackByPlayerIdHelper {
    public static void Copy(MsgSuperFindCallBackByPlayerId dest,MsgSuperFindCallBackByPlayerId src) {
        // Copy nulls dest.info when src.info is null; otherwise it fills the existing destination
        // instance, or a new one, by value.
        if(src.info == null) dest.info = null;
        else{
            if(dest.info == null) dest.info = new MsgDbFindAccountCallBack();
            MsgDbFindAccountCallBackHelper.Copy(dest.info,src.info);
        }
        dest.platform_id = src.platform_id;
        dest.v_user_name = src.v_user_name;
    }
    public static void Merge(MsgSuperFindCallBackByPlayerId dest, MsgSuperFindCallBackByPlayerId src) {
        // Merge leaves dest.info alone when src.info is null.
        if(src.info != null){
            if(dest.info == null) dest.info = new MsgDbFindAccountCallBack();
            MsgDbFindAccountCallBackHelper.Merge(dest.info,src.info);
        }
        if(src.platform_id != "") {
            dest.platform_id = src.platform_id;
        }
        if(src.v_user_name != "") {
            dest.v_user_name = src.v_user_name;
        }
    }
  }
}
