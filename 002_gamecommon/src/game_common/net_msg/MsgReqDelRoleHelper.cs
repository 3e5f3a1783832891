/*
 * Copies foreserverid and playerid of a MsgReqDelRole, or merges them so only nonzero source
 * values replace the destination's.
 */
namespace game_common.net_msg {
  public class MsgReqDelRoleHelper {
    public static void Copy(MsgReqDelRole dest,MsgReqDelRole src) {
        dest.foreserverid = src.foreserverid;
        dest.playerid = src.playerid;
    }
    public static void Merge(MsgReqDelRole dest, MsgReqDelRole src) {
        if(src.foreserverid != 0){
            dest.foreserverid = src.foreserverid;
        }
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
    }
  }
}
