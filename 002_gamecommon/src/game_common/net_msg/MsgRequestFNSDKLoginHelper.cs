/*
 * Copies the eight fields of a MsgRequestFNSDKLogin, or merges them so a source string of "" or a
 * source number of 0 leaves the destination field unchanged.
 */
namespace game_common.net_msg {
  public class MsgRequestFNSDKLoginHelper {
    /// <summary>
    /// Every field is assigned, including empty and zero ones.
    /// </summary>
    public static void Copy(MsgRequestFNSDKLogin dest,MsgRequestFNSDKLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.ext = src.ext;
        dest.device_type = src.device_type;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
        dest.packagename = src.packagename;
    }
    /// <summary>
    /// Example: dest ext "x" and device_type "d" merged with src ext "" and device_type "e" keeps
    /// ext "x" and sets device_type "e".
    /// </summary>
    public static void Merge(MsgRequestFNSDKLogin dest, MsgRequestFNSDKLogin src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.uid != "") {
            dest.uid = src.uid;
        }
        if(src.ext != "") {
            dest.ext = src.ext;
        }
        if(src.device_type != "") {
            dest.device_type = src.device_type;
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
