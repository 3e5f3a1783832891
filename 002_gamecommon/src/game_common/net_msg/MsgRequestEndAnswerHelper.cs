/*
 * Copy and Merge for MsgRequestEndAnswer have empty bodies, so either call returns with dest
 * exactly as it was.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgRequestEndAnswerHelper
  {
    public static void Copy(MsgRequestEndAnswer dest, MsgRequestEndAnswer src)
    {
    }
    public static void Merge(MsgRequestEndAnswer dest, MsgRequestEndAnswer src)
    {
    }
  }

} // end of namespace game_common.net_msg
