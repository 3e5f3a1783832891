/*
 * Copies or merges MsgRequestFensaRixIOSLogin messages. Copy assigns all ten fields whatever their
 * values. Merge assigns a field only when the source holds a string other than "" or a nonzero
 * number, so fields unset in the source keep their destination values.
 */
namespace game_common.net_msg {
  /// <summary>
  /// Copy and merge helpers for MsgRequestFensaRixIOSLogin, which adds app_id, session_id and time.
  /// </summary>
  public class MsgRequestFensaRixIOSLoginHelper {
    /// <summary>
    /// Empty and zero source values overwrite dest here, so Copy is the way to clear fields that
    /// Merge would skip.
    /// </summary>
    public static void Copy(MsgRequestFensaRixIOSLogin dest,MsgRequestFensaRixIOSLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.verifytoken = src.verifytoken;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
        dest.app_id = src.app_id;
        dest.session_id = src.session_id;
        dest.time = src.time;
    }
    public static void Merge(MsgRequestFensaRixIOSLogin dest, MsgRequestFensaRixIOSLogin src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.uid != "") {
            dest.uid = src.uid;
        }
        if(src.verifytoken != "") {
            dest.verifytoken = src.verifytoken;
        }
        if(src.selplayerid != 0){
            dest.selplayerid = src.selplayerid;
        }
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
        if(src.justauth != 0){
            dest.justauth = src.justauth;
        }
        if(src.packagename != "") {
            dest.packagename = src.packagename;
        }
        if(src.app_id != "") {
            dest.app_id = src.app_id;
        }
        if(src.session_id != "") {
            dest.session_id = src.session_id;
        }
        // time is a string in this message, so it is skipped when "" rather than when 0.
        if(src.time != "") {
            dest.time = src.time;
        }
    }
  }
}
