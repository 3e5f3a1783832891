/*
 * Copies the twelve fields of a MsgRequestPCLogin, or merges them so only set source values reach
 * the destination: strings other than "" and nonzero numbers. Merge therefore never writes "" or 0
 * into dest.
 */
namespace game_common.net_msg {
  public class MsgRequestPCLoginHelper {
    public static void Copy(MsgRequestPCLogin dest,MsgRequestPCLogin src) {
        dest.user_name = src.user_name;
        dest.uid = src.uid;
        dest.platform_id = src.platform_id;
        dest.time = src.time;
        dest.server = src.server;
        dest.cm = src.cm;
        dest.device_type = src.device_type;
        dest.flag = src.flag;
        dest.superplayerid = src.superplayerid;
        dest.selplayerid = src.selplayerid;
        dest.foreserverid = src.foreserverid;
        dest.justauth = src.justauth;
    }
    public static void Merge(MsgRequestPCLogin dest, MsgRequestPCLogin src) {
        if(src.user_name != "") {
            dest.user_name = src.user_name;
        }
        if(src.uid != "") {
            dest.uid = src.uid;
        }
        if(src.platform_id != "") {
            dest.platform_id = src.platform_id;
        }
        // time, server and flag are strings here, so an unset value is "" rather than 0.
        if(src.time != "") {
            dest.time = src.time;
        }
        if(src.server != "") {
            dest.server = src.server;
        }
        if(src.cm != "") {
            dest.cm = src.cm;
        }
        if(src.device_type != "") {
            dest.device_type = src.device_type;
        }
        if(src.flag != "") {
            dest.flag = src.flag;
        }
        // Example: dest superplayerid 5 and selplayerid 6 merged with src superplayerid 0 and
        // selplayerid 9 gives 5 and 9.
        if(src.superplayerid != 0){
            dest.superplayerid = src.superplayerid;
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
    }
  }
}
