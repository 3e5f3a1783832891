/*
 * Copy assigns all four fields from src to dest. Merge assigns a field only when the source holds
 * a non-default value, so zero, 0f or false in src leave dest as it was, and neither method
 * touches extend.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgResponseOfflineTimeHelper
  {
    public static void Copy(MsgResponseOfflineTime dest, MsgResponseOfflineTime src)
    {
      dest.rest_time = src.rest_time;
      dest.ratio = src.ratio;
      dest.auto_eat_state = src.auto_eat_state;
      dest.rest_exp = src.rest_exp;
    }
    public static void Merge(MsgResponseOfflineTime dest, MsgResponseOfflineTime src)
    {
      if (src.rest_time != 0)
      {
        dest.rest_time = src.rest_time;
      }
      if (src.ratio != 0f)
      {
        dest.ratio = src.ratio;
      }
      if (src.auto_eat_state)
      {
        dest.auto_eat_state = src.auto_eat_state;
      }
      if (src.rest_exp != 0)
      {
        dest.rest_exp = src.rest_exp;
      }
    }
  }

} // end of namespace game_common.net_msg
