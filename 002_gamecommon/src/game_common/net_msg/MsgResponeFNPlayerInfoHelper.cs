/*
 * Copies all four fields of a MsgResponeFNPlayerInfo, or merges them so a source playerid or
 * playerlvl of 0, or an fnuid or fnname of "", leaves the destination value.
 */
namespace game_common.net_msg {
  public class MsgResponeFNPlayerInfoHelper {
    public static void Copy(MsgResponeFNPlayerInfo dest,MsgResponeFNPlayerInfo src) {
        dest.playerid = src.playerid;
        dest.fnuid = src.fnuid;
        dest.fnname = src.fnname;
        dest.playerlvl = src.playerlvl;
    }
    public static void Merge(MsgResponeFNPlayerInfo dest, MsgResponeFNPlayerInfo src) {
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
        if(src.fnuid != "") {
            dest.fnuid = src.fnuid;
        }
        if(src.fnname != "") {
            dest.fnname = src.fnname;
        }
        if(src.playerlvl != 0){
            dest.playerlvl = src.playerlvl;
        }
    }
  }
}
