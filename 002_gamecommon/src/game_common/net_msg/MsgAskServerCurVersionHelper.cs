/*
 * Copies or merges the single dummmy string of a MsgAskServerCurVersion; Merge skips it when the
 * source holds "".
 */
namespace game_common.net_msg {
  public class MsgAskServerCurVersionHelper {
    public static void Copy(MsgAskServerCurVersion dest,MsgAskServerCurVersion src) {
        dest.dummmy = src.dummmy;
    }
    public static void Merge(MsgAskServerCurVersion dest, MsgAskServerCurVersion src) {
        if(src.dummmy != "") {
            dest.dummmy = src.dummmy;
        }
    }
  }
}
