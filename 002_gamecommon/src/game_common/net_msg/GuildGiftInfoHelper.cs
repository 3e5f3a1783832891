/*
 * Copies or merges a GuildGiftInfo. Copy assigns guild_activity_type and gift_num. Merge skips
 * either field when it is zero.
 */
namespace game_common.net_msg
{
    public class GuildGiftInfoHelper
  {
        public static void Copy(GuildGiftInfo dest, GuildGiftInfo src)
    {
      dest.guild_activity_type = src.guild_activity_type;
      dest.gift_num = src.gift_num;
    }

    public static void Merge(GuildGiftInfo dest, GuildGiftInfo src)
    {
      if (src.guild_activity_type != 0)
      {
        dest.guild_activity_type = src.guild_activity_type;
      }
      if (src.gift_num != 0)
      {
        dest.gift_num = src.gift_num;
      }
    }
  }
}
