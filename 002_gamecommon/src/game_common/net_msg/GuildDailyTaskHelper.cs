/*
 * Copies or merges a GuildDailyTask. Copy assigns index, task_id, process and total_process. Merge
 * skips any src field that is zero.
 */
namespace game_common.net_msg
{
    public class GuildDailyTaskHelper
  {
        public static void Copy(GuildDailyTask dest, GuildDailyTask src)
    {
      dest.index = src.index;
      dest.task_id = src.task_id;
      dest.process = src.process;
      dest.total_process = src.total_process;
    }

    public static void Merge(GuildDailyTask dest, GuildDailyTask src)
    {
      if (src.index != 0)
      {
        dest.index = src.index;
      }
      if (src.task_id != 0)
      {
        dest.task_id = src.task_id;
      }
      // As a result, Merge cannot lower progress back to 0. For example, dest.process 3 with
      // src.process 0 stays 3.
      if (src.process != 0)
      {
        dest.process = src.process;
      }
      if (src.total_process != 0)
      {
        dest.total_process = src.total_process;
      }
    }
  }
}
