/*
 * Copies or merges a GuildRank, which holds a list of int values and a list of
 * ServiceMsgHeadShowBase entries. Both methods clear and refill both lists from src, so Merge
 * gives the same result as Copy.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildRankHelper
  {
        public static void Copy(GuildRank dest, GuildRank src)
    {
      // The ints are value types and are appended directly. Clearing first keeps dest's count and
      // order equal to src's.
      dest.value_list.Clear();
      List<int> list = src.value_list;
      foreach (int num in list)
      {
        dest.value_list.Add(num);
      }
      dest.head_show_list.Clear();
      // Each head show is rebuilt through ServiceMsgHeadShowBaseHelper.Copy into a new object, so
      // dest holds no element objects of src.
      List<ServiceMsgHeadShowBase> list2 = src.head_show_list;
      foreach (ServiceMsgHeadShowBase base2 in list2)
      {
        ServiceMsgHeadShowBase item = new ServiceMsgHeadShowBase();
        ServiceMsgHeadShowBaseHelper.Copy(item, base2);
        dest.head_show_list.Add(item);
      }
    }

    public static void Merge(GuildRank dest, GuildRank src)
    {
      // An empty src list clears the matching dest list even though this is Merge.
      dest.value_list.Clear();
      List<int> list = src.value_list;
      foreach (int num in list)
      {
        dest.value_list.Add(num);
      }
      dest.head_show_list.Clear();
      List<ServiceMsgHeadShowBase> list2 = src.head_show_list;
      foreach (ServiceMsgHeadShowBase base2 in list2)
      {
        ServiceMsgHeadShowBase item = new ServiceMsgHeadShowBase();
        ServiceMsgHeadShowBaseHelper.Copy(item, base2);
        dest.head_show_list.Add(item);
      }
    }
  }
}
