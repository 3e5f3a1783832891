/*
 * Copies the seven fields of a MsgRequestIOSLogin, or merges them so the destination takes only
 * source strings other than "" and nonzero source numbers.
 */
namespace game_common.net_msg {
  public class MsgRequestIOSLoginHelper {
    public static void Copy(MsgRequestIOSLogin dest,MsgRequestIOSLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.verifytoken = src.verifytoken;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
    }
    /// <summary>
    /// Example: dest selplayerid 4 and packagename "p" merged with src selplayerid 0 and
    /// packagename "q" keeps selplayerid 4 and sets packagename "q".
    /// </summary>
    public static void Merge(MsgRequestIOSLogin dest, MsgRequestIOSLogin src) {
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
