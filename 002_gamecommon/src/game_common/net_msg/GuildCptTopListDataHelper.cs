/*
 * Copies or merges a GuildCptTopListData rank row. Copy assigns rank_id, guild_name, level and
 * score directly. Merge skips zero numbers and an empty guild_name.
 */
namespace game_common.net_msg
{
    public class GuildCptTopListDataHelper
  {
        public static void Copy(GuildCptTopListData dest, GuildCptTopListData src)
    {
      dest.rank_id = src.rank_id;
      dest.guild_name = src.guild_name;
      dest.level = src.level;
      dest.score = src.score;
    }

    public static void Merge(GuildCptTopListData dest, GuildCptTopListData src)
    {
      if (src.rank_id != 0)
      {
        dest.rank_id = src.rank_id;
      }
      if (src.guild_name != "")
      {
        dest.guild_name = src.guild_name;
      }
      if (src.level != 0)
      {
        dest.level = src.level;
      }
      if (src.score != 0)
      {
        dest.score = src.score;
      }
    }
  }
}
