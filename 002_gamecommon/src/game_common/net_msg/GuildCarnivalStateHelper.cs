/*
 * Copies or merges a GuildCarnivalState. Copy assigns id, num and is_take directly. Merge skips
 * any src field that equals zero.
 */
namespace game_common.net_msg
{
    public class GuildCarnivalStateHelper
  {
        public static void Copy(GuildCarnivalState dest, GuildCarnivalState src)
    {
      dest.id = src.id;
      dest.num = src.num;
      dest.is_take = src.is_take;
    }

    public static void Merge(GuildCarnivalState dest, GuildCarnivalState src)
    {
      if (src.id != 0)
      {
        dest.id = src.id;
      }
      if (src.num != 0)
      {
        dest.num = src.num;
      }
      // is_take is unsigned here, so any nonzero flag value is carried over.
      if (src.is_take != 0u)
      {
        dest.is_take = src.is_take;
      }
    }
  }
}
