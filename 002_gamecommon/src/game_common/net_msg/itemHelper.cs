/*
 * Copy assigns both item fields. Merge assigns each only when the source value is non-zero, so a
 * zero num in src leaves dest.num unchanged.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class itemHelper
  {
    public static void Copy(item dest, item src)
    {
      dest.item_id = src.item_id;
      dest.num = src.num;
    }
    public static void Merge(item dest, item src)
    {
      if (src.item_id != 0)
      {
        dest.item_id = src.item_id;
      }
      if (src.num != 0d)
      {
        dest.num = src.num;
      }
    }
  }

} // end of namespace game_common.net_msg
