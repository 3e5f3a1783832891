/*
 * Copy assigns all four OpenServerActivity fields from src to dest. Merge assigns a field only
 * when src holds a non-zero value, so a src with status 0 keeps dest's status. Neither method
 * touches extend.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class OpenServerActivityHelper
  {
    public static void Copy(OpenServerActivity dest, OpenServerActivity src)
    {
      dest.id = src.id;
      dest.status = src.status;
      dest.rank = src.rank;
      dest.value = src.value;
    }
    public static void Merge(OpenServerActivity dest, OpenServerActivity src)
    {
      if (src.id != default(int))
      {
        dest.id = src.id;
      }
      if (src.status != default(int))
      {
        dest.status = src.status;
      }
      if (src.rank != default(int))
      {
        dest.rank = src.rank;
      }
      if (src.value != default(int))
      {
        dest.value = src.value;
      }
    }
  }

} // end of namespace game_common.net_msg
