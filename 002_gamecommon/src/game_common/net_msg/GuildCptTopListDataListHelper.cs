/*
 * Copies or merges a GuildCptTopListDataList. Both methods rebuild dest.datas from fresh
 * GuildCptTopListData objects, each filled by GuildCptTopListDataHelper.Copy. Only occor_time and
 * end_time differ between the two methods: Copy always assigns them, and Merge assigns them only
 * when they are nonzero.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildCptTopListDataListHelper
  {
        public static void Copy(GuildCptTopListDataList dest, GuildCptTopListDataList src)
    {
      // Clearing before adding means dest ends up with exactly src's rows and never appends to old
      // ones.
      dest.datas.Clear();
      List<GuildCptTopListData> list = src.datas;
      foreach (GuildCptTopListData data in list)
      {
        GuildCptTopListData item = new GuildCptTopListData();
        GuildCptTopListDataHelper.Copy(item, data);
        dest.datas.Add(item);
      }
      dest.occor_time = src.occor_time;
      dest.end_time = src.end_time;
    }

    public static void Merge(GuildCptTopListDataList dest, GuildCptTopListDataList src)
    {
      // Merge also replaces the whole list, so a src with no rows leaves dest.datas empty.
      dest.datas.Clear();
      List<GuildCptTopListData> list = src.datas;
      foreach (GuildCptTopListData data in list)
      {
        GuildCptTopListData item = new GuildCptTopListData();
        GuildCptTopListDataHelper.Copy(item, data);
        dest.datas.Add(item);
      }
      if (src.occor_time != 0)
      {
        dest.occor_time = src.occor_time;
      }
      if (src.end_time != 0)
      {
        dest.end_time = src.end_time;
      }
    }
  }
}
