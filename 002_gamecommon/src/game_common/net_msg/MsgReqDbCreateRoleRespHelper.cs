/*
 * Copies every field of a MsgReqDbCreateRoleResp, or merges them so only non-empty strings and
 * nonzero numbers from the source overwrite the destination.
 */
namespace game_common.net_msg {
  public class MsgReqDbCreateRoleRespHelper {
    public static void Copy(MsgReqDbCreateRoleResp dest,MsgReqDbCreateRoleResp src) {
        dest.host_id = src.host_id;
        dest.playerid = src.playerid;
        dest.account_name = src.account_name;
        dest.rolename = src.rolename;
        dest.result = src.result;
    }
    /// <summary>
    /// Example: dest playerid 7 and rolename "a" merged with src playerid 0 and rolename "b" gives
    /// playerid 7 and rolename "b".
    /// </summary>
    public static void Merge(MsgReqDbCreateRoleResp dest, MsgReqDbCreateRoleResp src) {
        if(src.host_id != 0){
            dest.host_id = src.host_id;
        }
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
        if(src.account_name != "") {
            dest.account_name = src.account_name;
        }
        if(src.rolename != "") {
            dest.rolename = src.rolename;
        }
        if(src.result != 0){
            dest.result = src.result;
        }
    }
  }
}
