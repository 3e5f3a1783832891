/*
 * Copies or merges MsgRequestSydaViaIOSLogin messages field by field: Copy assigns all seven
 * fields, while Merge assigns only those whose source value is a string other than "" or a nonzero
 * number.
 */
namespace game_common.net_msg {
  /// <summary>
  /// Copy and merge helpers for MsgRequestSydaViaIOSLogin.
  /// </summary>
  public class MsgRequestSydaViaIOSLoginHelper {
    public static void Copy(MsgRequestSydaViaIOSLogin dest,MsgRequestSydaViaIOSLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.verifytoken = src.verifytoken;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
    }
    /// <summary>
    /// Example: dest uid "a" and justauth 1 merged with src uid "b" and justauth 0 sets uid "b" and
    /// keeps justauth 1.
    /// </summary>
    public static void Merge(MsgRequestSydaViaIOSLogin dest, MsgRequestSydaViaIOSLogin src) {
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
    }
  }
}
