/*
 * Copies the nine fields of a MsgRequest9377IOSLogin from one instance to another, or merges them,
 * taking a source string only when it is not "" and a source number only when it is nonzero.
 */
namespace game_common.net_msg {
  public class MsgRequest9377IOSLoginHelper {
    public static void Copy(MsgRequest9377IOSLogin dest,MsgRequest9377IOSLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.verifytoken = src.verifytoken;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
        dest.session_id = src.session_id;
        dest.timestamp = src.timestamp;
    }
    /// <summary>
    /// The skip test runs for each field separately, so a source with only session_id and timestamp
    /// set changes just those two fields of dest; timestamp is a string here and is skipped when
    /// "".
    /// </summary>
    public static void Merge(MsgRequest9377IOSLogin dest, MsgRequest9377IOSLogin src) {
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
        if(src.session_id != "") {
            dest.session_id = src.session_id;
        }
        if(src.timestamp != "") {
            dest.timestamp = src.timestamp;
        }
    }
  }
}
