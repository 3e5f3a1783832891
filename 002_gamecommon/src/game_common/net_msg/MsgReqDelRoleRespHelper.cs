/*
 * Copies all three numeric fields of a MsgReqDelRoleResp, or merges them field by field, where a
 * source value of 0 leaves the destination value in place.
 */
namespace game_common.net_msg {
  public class MsgReqDelRoleRespHelper {
    public static void Copy(MsgReqDelRoleResp dest,MsgReqDelRoleResp src) {
        dest.foreserverid = src.foreserverid;
        dest.playerid = src.playerid;
        dest.result = src.result;
    }
    public static void Merge(MsgReqDelRoleResp dest, MsgReqDelRoleResp src) {
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
        if(src.result != 0){
            dest.result = src.result;
        }
    }
  }
}
