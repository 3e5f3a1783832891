/*
 * Copies or merges a GuildCptSidesDataList, a list of side pairs plus two time values. Both
 * methods rebuild dest.datas from src. Each element is a new GuildCptSidesData filled by
 * GuildCptSidesDataHelper.Copy, so dest never holds src's element objects. The methods differ only
 * in how they treat the two time fields.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildCptSidesDataListHelper
  {
        public static void Copy(GuildCptSidesDataList dest, GuildCptSidesDataList src)
    {
      // Clearing first leaves dest.datas with exactly src's entries in src's order, and none of
      // its old entries.
      dest.datas.Clear();
      List<GuildCptSidesData> list = src.datas;
      foreach (GuildCptSidesData data in list)
      {
        GuildCptSidesData item = new GuildCptSidesData();
        GuildCptSidesDataHelper.Copy(item, data);
        dest.datas.Add(item);
      }
      dest.occor_time = src.occor_time;
      dest.end_time = src.end_time;
    }

    public static void Merge(GuildCptSidesDataList dest, GuildCptSidesDataList src)
    {
      // The list is replaced here as well, not merged item by item. An empty src list therefore
      // empties dest, and elements go through Copy, so their zero fields overwrite.
      dest.datas.Clear();
      List<GuildCptSidesData> list = src.datas;
      foreach (GuildCptSidesData data in list)
      {
        GuildCptSidesData item = new GuildCptSidesData();
        GuildCptSidesDataHelper.Copy(item, data);
        dest.datas.Add(item);
      }
      // Only the scalar times use the skip-if-zero rule. For example, src.end_time 0 keeps
      // dest.end_time.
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
