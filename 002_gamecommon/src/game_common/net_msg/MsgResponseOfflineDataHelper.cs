/*
 * Copy sets every field of dest from src and rebuilds dest.items with new item objects filled by
 * itemHelper.Copy, so the messages share no item instances. Merge overwrites only the scalars
 * whose source value is non-zero or true, but always replaces the item list.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgResponseOfflineDataHelper
  {
    public static void Copy(MsgResponseOfflineData dest, MsgResponseOfflineData src)
    {
      dest.on_hook_time = src.on_hook_time;
      dest.rest_time = src.rest_time;
      dest.old_level = src.old_level;
      dest.new_level = src.new_level;
      dest.items.Clear();
      foreach (var i in src.items)
      {
        item newItem = new item();
        itemHelper.Copy(newItem, i);
        dest.items.Add(newItem);
      }
      dest.ratio = src.ratio;
      dest.auto_eat_state = src.auto_eat_state;
      dest.rest_exp = src.rest_exp;
    }
    public static void Merge(MsgResponseOfflineData dest, MsgResponseOfflineData src)
    {
      if (src.on_hook_time != 0)
      {
        dest.on_hook_time = src.on_hook_time;
      }
      if (src.rest_time != 0)
      {
        dest.rest_time = src.rest_time;
      }
      if (src.old_level != 0)
      {
        dest.old_level = src.old_level;
      }
      if (src.new_level != 0)
      {
        dest.new_level = src.new_level;
      }
      // The items are not merged one by one: an empty src.items leaves dest.items empty.
      dest.items.Clear();
      foreach (var i in src.items)
      {
        item newItem = new item();
        itemHelper.Copy(newItem, i);
        dest.items.Add(newItem);
      }
      if (src.ratio != 0f)
      {
        dest.ratio = src.ratio;
      }
      // A false source never overwrites, so Merge cannot change auto_eat_state from true to false.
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
