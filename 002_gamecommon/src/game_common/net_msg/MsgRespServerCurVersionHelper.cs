/*
 * Copies or merges the version string of a MsgRespServerCurVersion; Merge keeps the destination
 * version when the source holds "".
 */
namespace game_common.net_msg {
  public class MsgRespServerCurVersionHelper {
    public static void Copy(MsgRespServerCurVersion dest,MsgRespServerCurVersion src) {
        dest.version = src.version;
    }
    public static void Merge(MsgRespServerCurVersion dest, MsgRespServerCurVersion src) {
        if(src.version != "") {
            dest.version = src.version;
        }
    }
  }
}
