/*
 * Copies or merges a GuildBossRank. Copy assigns all four fields as they are. Merge treats zero
 * numbers and the empty player_name as unset and leaves the matching dest fields untouched.
 */
namespace game_common.net_msg
{
    public class GuildBossRankHelper
  {
        public static void Copy(GuildBossRank dest, GuildBossRank src)
    {
      dest.rank = src.rank;
      dest.player_id = src.player_id;
      dest.player_name = src.player_name;
      dest.hurt = src.hurt;
    }

    public static void Merge(GuildBossRank dest, GuildBossRank src)
    {
      if (src.rank != 0)
      {
        dest.rank = src.rank;
      }
      if (src.player_id != 0)
      {
        dest.player_id = src.player_id;
      }
      if (src.player_name != "")
      {
        dest.player_name = src.player_name;
      }
      if (src.hurt != 0)
      {
        dest.hurt = src.hurt;
      }
    }
  }
}
