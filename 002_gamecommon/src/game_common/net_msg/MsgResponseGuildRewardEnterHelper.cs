/*
 * Copies or merges the result and reason of a MsgResponseGuildRewardEnter. Merge skips a zero
 * value. Neither method copies extend.
 */
namespace game_common.net_msg
{
    public class MsgResponseGuildRewardEnterHelper
  {
        public static void Copy(MsgResponseGuildRewardEnter dest, MsgResponseGuildRewardEnter src)
    {
      dest.result = src.result;
      dest.reason = src.reason;
    }

    public static void Merge(MsgResponseGuildRewardEnter dest, MsgResponseGuildRewardEnter src)
    {
      if (src.result != 0)
      {
        dest.result = src.result;
      }
      if (src.reason != 0)
      {
        dest.reason = src.reason;
      }
    }
  }
}
