/*
 * Copy and Merge for MsgRequesteOfflineTime have empty bodies, so either call leaves dest
 * unchanged, including extend.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgRequesteOfflineTimeHelper
  {
    public static void Copy(MsgRequesteOfflineTime dest, MsgRequesteOfflineTime src)
    {
    }
    public static void Merge(MsgRequesteOfflineTime dest, MsgRequesteOfflineTime src)
    {
    }
  }

} // end of namespace game_common.net_msg
