/*
 * Copies or merges a GuildEventData: an id, an occur_time and a list of string parameters. The
 * string list is rebuilt in both methods. Only the id and time follow Merge's skip-if-zero rule.
 */
namespace game_common.net_msg
{
    using System.Collections.Generic;

    public class GuildEventDataHelper
  {
        public static void Copy(GuildEventData dest, GuildEventData src)
    {
      dest.id = src.id;
      dest.occur_time = src.occur_time;
      // The strings are added as references, with no per-item helper, and clearing first keeps the
      // parameter order identical to src.
      dest.event_params.Clear();
      List<string> list = src.event_params;
      foreach (string item in list)
      {
        dest.event_params.Add(item);
      }
    }

    public static void Merge(GuildEventData dest, GuildEventData src)
    {
      if (src.id != 0)
      {
        dest.id = src.id;
      }
      if (src.occur_time != 0L)
      {
        dest.occur_time = src.occur_time;
      }
      // Even in Merge the parameter list is replaced, so an empty src list clears dest's
      // parameters.
      dest.event_params.Clear();
      List<string> list = src.event_params;
      foreach (string item in list)
      {
        dest.event_params.Add(item);
      }
    }
  }
}
