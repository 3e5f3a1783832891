/*
 * Copies or merges the result and reason of a MsgResponseGuildRewardAccept. Merge skips a zero
 * value. Neither method touches extend or MsgId.
 */
namespace game_common.net_msg
{
    public class MsgResponseGuildRewardAcceptHelper
  {
        public static void Copy(MsgResponseGuildRewardAccept dest, MsgResponseGuildRewardAccept src)
    {
      dest.result = src.result;
      dest.reason = src.reason;
    }

    public static void Merge(MsgResponseGuildRewardAccept dest, MsgResponseGuildRewardAccept src)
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
