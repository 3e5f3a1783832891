/*
 * Copies or merges a GuildWorldPlayerRankData: a player id, a value and an optional
 * ServiceMsgHeadShowBase. The nested object goes through ServiceMsgHeadShowBaseHelper. Copy
 * mirrors src's null and reuses dest's existing object, while Merge only fills in or merges.
 */
namespace game_common.net_msg
{
    public class GuildWorldPlayerRankDataHelper
  {
    public static void Copy(GuildWorldPlayerRankData dest, GuildWorldPlayerRankData src)
    {
      dest.player_id = src.player_id;
      // A null src head_show clears dest's, so after Copy both are null or both are set.
      if (src.head_show == null)
      {
        dest.head_show = null;
      }
      else
      {
        if (dest.head_show == null)
        {
          dest.head_show = new ServiceMsgHeadShowBase();
        }
        ServiceMsgHeadShowBaseHelper.Copy(dest.head_show, src.head_show);
      }
      dest.value = src.value;
    }

    public static void Merge(GuildWorldPlayerRankData dest, GuildWorldPlayerRankData src)
    {
      if (src.player_id != 0uL)
      {
        dest.player_id = src.player_id;
      }
      // Merge leaves dest.head_show alone when src has none, and never sets it to null.
      if (src.head_show != null)
      {
        if (dest.head_show == null)
        {
          dest.head_show = new ServiceMsgHeadShowBase();
        }
        ServiceMsgHeadShowBaseHelper.Merge(dest.head_show, src.head_show);
      }
      if (src.value != 0)
      {
        dest.value = src.value;
      }
    }
  }
}
