/*
 * Copies or merges a GuildCptSidesData, which holds a red guild, a blue guild and a winner name.
 * Copy assigns all five fields. Merge copies an id only when it is nonzero and a name only when it
 * is not the empty string.
 */
namespace game_common.net_msg
{
    public class GuildCptSidesDataHelper
  {
        public static void Copy(GuildCptSidesData dest, GuildCptSidesData src)
    {
      dest.red_guild_id = src.red_guild_id;
      dest.red_guild_name = src.red_guild_name;
      dest.blue_guild_id = src.blue_guild_id;
      dest.blue_guild_name = src.blue_guild_name;
      dest.win_guild_name = src.win_guild_name;
    }

    /// <summary>
    /// Merge cannot clear win_guild_name back to "" once it is set. Use Copy when a blank winner
    /// must replace an old one.
    /// </summary>
    public static void Merge(GuildCptSidesData dest, GuildCptSidesData src)
    {
      if (src.red_guild_id != 0)
      {
        dest.red_guild_id = src.red_guild_id;
      }
      if (src.red_guild_name != "")
      {
        dest.red_guild_name = src.red_guild_name;
      }
      if (src.blue_guild_id != 0)
      {
        dest.blue_guild_id = src.blue_guild_id;
      }
      if (src.blue_guild_name != "")
      {
        dest.blue_guild_name = src.blue_guild_name;
      }
      if (src.win_guild_name != "")
      {
        dest.win_guild_name = src.win_guild_name;
      }
    }
  }
}
