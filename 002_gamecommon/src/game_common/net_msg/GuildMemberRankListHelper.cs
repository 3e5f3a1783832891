/*
 * Copies or merges a GuildMemberRankList. Both methods rebuild rank_list with new
 * GuildMemberRankData objects filled by GuildMemberRankDataHelper.Copy, so the two methods behave
 * the same.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildMemberRankListHelper
  {
        public static void Copy(GuildMemberRankList dest, GuildMemberRankList src)
    {
      dest.rank_list.Clear();
      List<GuildMemberRankData> list = src.rank_list;
      foreach (GuildMemberRankData data in list)
      {
        GuildMemberRankData item = new GuildMemberRankData();
        GuildMemberRankDataHelper.Copy(item, data);
        dest.rank_list.Add(item);
      }
    }

    public static void Merge(GuildMemberRankList dest, GuildMemberRankList src)
    {
      // Merge does not combine rows. Dest's list is cleared and refilled from src, and each row's
      // head_show is copied through Copy, nulls included.
      dest.rank_list.Clear();
      List<GuildMemberRankData> list = src.rank_list;
      foreach (GuildMemberRankData data in list)
      {
        GuildMemberRankData item = new GuildMemberRankData();
        GuildMemberRankDataHelper.Copy(item, data);
        dest.rank_list.Add(item);
      }
    }
  }
}
