/*
 * Copies or merges the eight fields of one GuildApplyData into another. Copy overwrites every
 * field of dest, zeros and empty strings included. Merge takes a field from src only when it
 * differs from zero or the empty string, so fields left unset in src keep dest's current values.
 */
namespace game_common.net_msg
{
    public class GuildApplyDataHelper
  {
        public static void Copy(GuildApplyData dest, GuildApplyData src)
    {
      dest.player_id = src.player_id;
      dest.name = src.name;
      dest.career = src.career;
      dest.invite_name = src.invite_name;
      dest.level = src.level;
      dest.apply_time = src.apply_time;
      dest.transfer_level = src.transfer_level;
      dest.model_id = src.model_id;
    }

    /// <summary>
    /// Example: with src.level 0 and src.apply_time 120, dest keeps its own level and apply_time
    /// becomes 120. Because of this, Merge can never reset a dest field back to zero or "".
    /// </summary>
    public static void Merge(GuildApplyData dest, GuildApplyData src)
    {
      if (src.player_id != 0L)
      {
        dest.player_id = src.player_id;
      }
      if (src.name != "")
      {
        dest.name = src.name;
      }
      if (src.career != 0)
      {
        dest.career = src.career;
      }
      if (src.invite_name != "")
      {
        dest.invite_name = src.invite_name;
      }
      if (src.level != 0)
      {
        dest.level = src.level;
      }
      if (src.apply_time != 0)
      {
        dest.apply_time = src.apply_time;
      }
      if (src.transfer_level != 0)
      {
        dest.transfer_level = src.transfer_level;
      }
      if (src.model_id != 0)
      {
        dest.model_id = src.model_id;
      }
    }
  }
}
