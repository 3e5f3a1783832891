/*
 * Copy and Merge for MsgRequestOfflineData have empty bodies, so either call leaves dest
 * unchanged, including extend.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgRequestOfflineDataHelper
  {
    public static void Copy(MsgRequestOfflineData dest, MsgRequestOfflineData src)
    {
    }
    public static void Merge(MsgRequestOfflineData dest, MsgRequestOfflineData src)
    {
    }
  }

} // end of namespace game_common.net_msg
