/*
 * Copies or merges a GuildRewardItemInfo. Copy assigns item_id, item_num, is_bind and ownner_name
 * directly. Merge skips zero numbers, an is_bind of 0u and an empty ownner_name.
 */
namespace game_common.net_msg
{
    public class GuildRewardItemInfoHelper
  {
        public static void Copy(GuildRewardItemInfo dest, GuildRewardItemInfo src)
    {
      dest.item_id = src.item_id;
      dest.item_num = src.item_num;
      dest.is_bind = src.is_bind;
      dest.ownner_name = src.ownner_name;
    }

    public static void Merge(GuildRewardItemInfo dest, GuildRewardItemInfo src)
    {
      if (src.item_id != 0)
      {
        dest.item_id = src.item_id;
      }
      if (src.item_num != 0)
      {
        dest.item_num = src.item_num;
      }
      // is_bind is unsigned, so Merge can set the flag but cannot clear it back to 0.
      if (src.is_bind != 0u)
      {
        dest.is_bind = src.is_bind;
      }
      if (src.ownner_name != "")
      {
        dest.ownner_name = src.ownner_name;
      }
    }
  }
}
