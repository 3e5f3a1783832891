/*
 * Copies or merges playerid, relogincode and state of a MsgRelogin; Merge takes each source field
 * only when it is nonzero, so a zero state in the source leaves the destination state as it was.
 */
namespace game_common.net_msg {
  public class MsgReloginHelper {
    public static void Copy(MsgRelogin dest,MsgRelogin src) {
        dest.playerid = src.playerid;
        dest.relogincode = src.relogincode;
        dest.state = src.state;
    }
    public static void Merge(MsgRelogin dest, MsgRelogin src) {
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
        if(src.relogincode != 0){
            dest.relogincode = src.relogincode;
        }
        if(src.state != 0){
            dest.state = src.state;
        }
    }
  }
}
