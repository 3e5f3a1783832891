/*
 * Copies or merges the playerid of a MsgCheckPlayerMultiHost; Merge keeps the destination id when
 * the source id is 0.
 */
namespace game_common.net_msg {
  public class MsgCheckPlayerMultiHostHelper {
    public static void Copy(MsgCheckPlayerMultiHost dest,MsgCheckPlayerMultiHost src) {
        dest.playerid = src.playerid;
    }
    public static void Merge(MsgCheckPlayerMultiHost dest, MsgCheckPlayerMultiHost src) {
        if(src.playerid != 0){
            dest.playerid = src.playerid;
        }
    }
  }
}
