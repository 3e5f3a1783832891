/*
 * Copy and Merge for MsgChangeAutoEatState have empty bodies, so either call leaves dest
 * unchanged, including extend.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgChangeAutoEatStateHelper
  {
    public static void Copy(MsgChangeAutoEatState dest, MsgChangeAutoEatState src)
    {
    }
    public static void Merge(MsgChangeAutoEatState dest, MsgChangeAutoEatState src)
    {
    }
  }

} // end of namespace game_common.net_msg
