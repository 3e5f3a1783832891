/*
 * Copies or merges a MsgRequestGuildRewardEnter. Copy always assigns dungeonid, and Merge assigns
 * it only when src's is nonzero.
 */
namespace game_common.net_msg
{
    public class MsgRequestGuildRewardEnterHelper
  {
        public static void Copy(MsgRequestGuildRewardEnter dest, MsgRequestGuildRewardEnter src)
    {
      dest.dungeonid = src.dungeonid;
    }

    public static void Merge(MsgRequestGuildRewardEnter dest, MsgRequestGuildRewardEnter src)
    {
      if (src.dungeonid != 0)
      {
        dest.dungeonid = src.dungeonid;
      }
    }
  }
}
