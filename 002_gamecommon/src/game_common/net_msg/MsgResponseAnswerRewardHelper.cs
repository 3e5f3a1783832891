/*
 * Copies or merges MsgResponseAnswerReward instances. Copy overwrites every field shown. Merge
 * overwrites a scalar only when the source value is non-zero. Both rebuild dest.rewards from new
 * AnswerRewardItem deep copies, so the two messages share no reward objects.
 */
using ProtoBuf;

namespace game_common.net_msg  {
  public class MsgResponseAnswerRewardHelper
  {
    public static void Copy(MsgResponseAnswerReward dest, MsgResponseAnswerReward src)
    {
      dest.total_exp = src.total_exp;
      dest.right_num = src.right_num;
      dest.score = src.score;
      dest.rewards.Clear();
      foreach (var i in src.rewards)
      {
        AnswerRewardItem newItem = new AnswerRewardItem();
        AnswerRewardItemHelper.Copy(newItem, i);
        dest.rewards.Add(newItem);
      }
    }
    public static void Merge(MsgResponseAnswerReward dest, MsgResponseAnswerReward src)
    {
      if (src.total_exp != 0)
      {
        dest.total_exp = src.total_exp;
      }
      if (src.right_num != 0)
      {
        dest.right_num = src.right_num;
      }
      if (src.score != 0)
      {
        dest.score = src.score;
      }
      // Unlike the scalars, the list is always replaced, so an empty src.rewards empties
      // dest.rewards.
      dest.rewards.Clear();
      foreach (var i in src.rewards)
      {
        AnswerRewardItem newItem = new AnswerRewardItem();
        AnswerRewardItemHelper.Copy(newItem, i);
        dest.rewards.Add(newItem);
      }
    }
  }

} // end of namespace game_common.net_msg
