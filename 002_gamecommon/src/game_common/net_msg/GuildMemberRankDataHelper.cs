/*
 * Copies or merges a GuildMemberRankData: a player id, a value and an optional nested
 * ServiceMsgHeadShowBase. The nested object is handled by ServiceMsgHeadShowBaseHelper, with Copy
 * mirroring src's null and Merge only filling in.
 */
namespace game_common.net_msg
{
    public class GuildMemberRankDataHelper
  {
        public static void Copy(GuildMemberRankData dest, GuildMemberRankData src)
    {
      dest.player_id = src.player_id;
      dest.value = src.value;
      // In Copy, a null head_show in src makes dest's null too.
      if (src.head_show == null)
      {
        dest.head_show = null;
      }
      else
      {
        // An existing dest.head_show is reused and overwritten in place rather than replaced, so a
        // new object is allocated only when dest has none.
        if (dest.head_show == null)
        {
          dest.head_show = new ServiceMsgHeadShowBase();
        }
        ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
      }
    }

    public static void Merge(GuildMemberRankData dest, GuildMemberRankData src)
    {
      if (src.player_id != 0uL)
      {
        dest.player_id = src.player_id;
      }
      if (src.value != 0)
      {
        dest.value = src.value;
      }
      // Merge never nulls dest.head_show. A missing src head_show leaves dest's as it is, and a
      // present one is merged field by field through the nested helper.
      if (src.head_show != null)
      {
        if (dest.head_show == null)
        {
          dest.head_show = new ServiceMsgHeadShowBase();
        }
        ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
      }
    }
  }
}
