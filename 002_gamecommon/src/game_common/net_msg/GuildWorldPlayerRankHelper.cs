/*
 * Copies or merges a GuildWorldPlayerRank. Both methods clear rank_list and refill it with new
 * GuildWorldPlayerRankData objects filled by GuildWorldPlayerRankDataHelper.Copy.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildWorldPlayerRankHelper
  {
    public static void Copy(GuildWorldPlayerRank dest, GuildWorldPlayerRank src)
    {
      dest.rank_list.Clear();
      List<GuildWorldPlayerRankData> list = src.rank_list;
      foreach (GuildWorldPlayerRankData data in list)
      {
        GuildWorldPlayerRankData item = new GuildWorldPlayerRankData();
        GuildWorldPlayerRankDataHelper.Copy(item, data);
        dest.rank_list.Add(item);
      }
    }

    public static void Merge(GuildWorldPlayerRank dest, GuildWorldPlayerRank src)
    {
      // Merge gives the same result as Copy. Rows are replaced, not matched by player_id, and each
      // row's head_show follows Copy's null handling.
      dest.rank_list.Clear();
      List<GuildWorldPlayerRankData> list = src.rank_list;
      foreach (GuildWorldPlayerRankData data in list)
      {
        GuildWorldPlayerRankData item = new GuildWorldPlayerRankData();
        GuildWorldPlayerRankDataHelper.Copy(item, data);
        dest.rank_list.Add(item);
      }
    }
  }
}
