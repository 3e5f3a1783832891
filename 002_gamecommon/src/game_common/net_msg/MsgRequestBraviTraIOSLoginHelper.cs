/*
 * Copies or merges MsgRequestBraviTraIOSLogin messages field by field. Copy assigns all ten fields
 * unconditionally. Merge assigns a field only when the source value is set, a string other than ""
 * or a nonzero number, and leaves the rest of dest as it was.
 */
namespace game_common.net_msg {
  /// <summary>
  /// Copy and merge helpers for MsgRequestBraviTraIOSLogin, which adds appid, sessionid and
  /// platformid.
  /// </summary>
  public class MsgRequestBraviTraIOSLoginHelper {
    /// <summary>
    /// Copy writes empty and zero source values too, so it can clear fields of dest, which Merge
    /// cannot do.
    /// </summary>
    public static void Copy(MsgRequestBraviTraIOSLogin dest,MsgRequestBraviTraIOSLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.verifytoken = src.verifytoken;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
        dest.appid = src.appid;
        dest.sessionid = src.sessionid;
        dest.platformid = src.platformid;
    }
    /// <summary>
    /// With justauth 1 in dest and 0 in src, Merge keeps 1; with uid "" in src, dest keeps its uid.
    /// </summary>
    public static void Merge(MsgRequestBraviTraIOSLogin dest, MsgRequestBraviTraIOSLogin src) {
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
        if(src.appid != "") {
            dest.appid = src.appid;
        }
        if(src.sessionid != "") {
            dest.sessionid = src.sessionid;
        }
        if(src.platformid != "") {
            dest.platformid = src.platformid;
        }
    }
  }
}
