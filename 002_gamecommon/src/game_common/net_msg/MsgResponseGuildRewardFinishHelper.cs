/*
 * Copies or merges the ring and result of a MsgResponseGuildRewardFinish. Merge keeps dest's value
 * wherever src holds 0. Neither method touches extend.
 */
namespace game_common.net_msg
{
    public class MsgResponseGuildRewardFinishHelper
  {
        public static void Copy(MsgResponseGuildRewardFinish dest, MsgResponseGuildRewardFinish src)
    {
      dest.ring = src.ring;
      dest.result = src.result;
    }

    public static void Merge(MsgResponseGuildRewardFinish dest, MsgResponseGuildRewardFinish src)
    {
      if (src.ring != 0)
      {
        dest.ring = src.ring;
      }
      if (src.result != 0)
      {
        dest.result = src.result;
      }
    }
  }
}
